using System;
using System.Collections.Generic;
using System.Data;
using DataAccess;
using Formatting;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace UiHelpers
{
    /// <summary>
    /// Small helpers shared by the forms and entities. Several operations are called under more
    /// than one name; those names forward to one method.
    /// </summary>
    public static class ComboBoxHelper
    {
        #region Combo filling
        /// <summary>
        /// Replaces the combo's items with the list's items, in list order, so a SelectedIndex
        /// indexes the list. Nothing is selected afterwards.
        /// </summary>
        public static void FillComboBox<T>(List<T> items, ref EasyCompletionToolStripComboBox combo)
        {
            combo.Items.Clear();
            foreach (T item in items)
            {
                combo.Items.Add(item);
            }
        }

        /// <summary>
        /// Same as FillComboBox, for a combo box on a form.
        /// </summary>
        public static void BindComboBox<T>(List<T> items, ref EasyCompletionComboBox combo)
        {
            combo.Items.Clear();
            foreach (T item in items)
            {
                combo.Items.Add(item);
            }
        }

        public static void BindToolStripComboBox<T>(List<T> items, ref EasyCompletionToolStripComboBox combo)
        {
            FillComboBox(items, ref combo);
        }

        public static void FillCombo<T>(List<T> items, ref EasyCompletionToolStripComboBox combo)
        {
            FillComboBox(items, ref combo);
        }

        public static void Fill<T>(List<T> items, ref EasyCompletionToolStripComboBox combo)
        {
            FillComboBox(items, ref combo);
        }

        public static void AddComboData<T>(List<T> items, ref EasyCompletionToolStripComboBox combo)
        {
            FillComboBox(items, ref combo);
        }

        public static void Add2ComboBox<T>(this List<T> items, ref EasyCompletionToolStripComboBox combo)
        {
            FillComboBox(items, ref combo);
        }

        public static void ToEasyComboBox(List<string> items, ref EasyCompletionToolStripComboBox combo)
        {
            FillComboBox(items, ref combo);
        }
        #endregion

        #region Index by ID
        /// <summary>
        /// The position of the item with that ID, or -1 when there is none.
        /// </summary>
        public static int FindIndexById<T>(int id, T[] items) where T : IEntity
        {
            return Array.FindIndex(items, item => item.ID == id);
        }

        public static int GetIndexById<T>(int id, T[] items) where T : IEntity
        {
            return FindIndexById(id, items);
        }

        public static int ListGetIndex<T>(int id, T[] items) where T : IEntity
        {
            return FindIndexById(id, items);
        }
        #endregion

        #region Connection
        /// <summary>
        /// Opens DbHelper.ServerConnection when it is closed. Returns true when it was opened here,
        /// which is what RestoreConnectionState needs to leave the connection as it was found.
        /// </summary>
        public static bool EnsureConnectionOpen()
        {
            if (DbHelper.ServerConnection.State == ConnectionState.Open)
            {
                return false;
            }
            Utils.OpenConnection();
            return true;
        }

        /// <summary>
        /// Closes DbHelper.ServerConnection when EnsureConnectionOpen opened it (openedHere true).
        /// </summary>
        public static void RestoreConnectionState(bool openedHere)
        {
            if (openedHere)
            {
                DbHelper.ServerConnection.Close();
            }
        }

        public static void RestoreConnection(bool state)
        {
            RestoreConnectionState(state);
        }

        public static bool BeginSession()
        {
            return EnsureConnectionOpen();
        }

        public static void EndSession(bool state)
        {
            RestoreConnectionState(state);
        }

        #endregion

        #region Encrypt
        /// <summary>
        /// The cipher of Security2.Crypto2.
        /// </summary>
        public static string Encrypt(string plain, string key)
        {
            return Security2.Crypto2.Encrypt(plain, key);
        }

        public static string Decrypt(string cipher, string key)
        {
            return Security2.Crypto2.Decrypt(cipher, key);
        }
        #endregion

        #region Formatting
        /// <summary>
        /// A whole number as the settings display plain numbers.
        /// </summary>
        public static string ToNumberString(int value)
        {
            return Utils.ToNumberString(value, false);
        }

        /// <summary>
        /// A date in the calendar chosen in the settings.
        /// </summary>
        public static string FormatDate(DateTime date)
        {
            return PersianCalendarHelper.FormatDateForDisplay(date);
        }
        #endregion
    }
}
