using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Code;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EasyPassword.Tests
{
    /// <summary>
    /// A fresh database made from src/EasyPassword.sql for each test, with the program's two
    /// connections pointed at it, and the administrator as the current user (as LoginForm leaves it).
    /// </summary>
    static class TestDb
    {
        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "ep-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, "EasyPassword.mdb");
            var sqlite = Process.Start(new ProcessStartInfo("sqlite3", "\"" + path + "\"") { RedirectStandardInput = true, UseShellExecute = false });
            sqlite.StandardInput.Write(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EasyPassword.sql")));
            sqlite.StandardInput.Close();
            sqlite.WaitForExit();
            DbHelper.ServerConnection = new OleDbConnection("Data Source=" + path);
            DbHelper.LocalConnection = new OleDbConnection("Data Source=" + path);
            User.CurrentUser = new User(1, "admin");
            return path;
        }

        public static object Scalar(string sql)
        {
            using (var connection = new OleDbConnection(DbHelper.ServerConnection.ConnectionString))
            {
                connection.Open();
                return new OleDbCommand(sql, connection).ExecuteScalar();
            }
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        public static void Set(object owner, string name, string text)
        {
            Field<Control>(owner, name).Text = text;
        }

        /// <summary>
        /// Clicks the window's button or tool strip item of that field name.
        /// </summary>
        public static void Click(object owner, string name)
        {
            object item = Field<object>(owner, name);
            if (item is Button)
                ((Button)item).PerformClick();
            else
                ((ToolStripItem)item).PerformClick();
        }

        /// <summary>
        /// Runs the action with the current thread in that culture, as a thread the program does
        /// not set (the automatic backup's) runs in the system's.
        /// </summary>
        public static void InCulture(string name, Action action)
        {
            CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
            try
            {
                action();
            }
            finally
            {
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        public static int AddGroup(int type, string name)
        {
            return Group.Insert(new Group(0, name) { TypeInfo = new InfoType(type, "") });
        }

        /// <summary>
        /// The main window as Program.Main opens it after the log-in (the caller answers its warning).
        /// </summary>
        public static MainForm OpenMain()
        {
            Utils.InitValues();
            var main = new MainForm();
            Launcher.Program.MainWindow = main;
            main.Show();
            Application.DoEvents();
            return main;
        }
    }

    /// <summary>
    /// Answers the modal windows a job opens: while it runs, each modal form that comes up is
    /// recorded and closed with the result that answer gives for it.
    /// </summary>
    sealed class Dialogs : IDisposable
    {
        public readonly List<Form> Seen = new List<Form>();
        readonly Timer timer = new Timer { Interval = 50 };

        public Dialogs(Func<Form, DialogResult> answer)
        {
            timer.Tick += (s, e) =>
            {
                foreach (Form form in new List<Form>(Application.OpenForms.Cast()))
                {
                    if (form.Modal && !Seen.Contains(form))
                    {
                        Seen.Add(form);
                        form.DialogResult = answer(form);
                    }
                }
            };
            timer.Start();
        }

        public void Dispose()
        {
            timer.Dispose();
        }
    }

    static class FormCollectionExtensions
    {
        public static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form form in forms)
                yield return form;
        }
    }
}
