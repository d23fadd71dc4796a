/*
 * Maps rows of the Logs table to Log objects and back. Reads open the connection through Utils and
 * close the shared DbHelper.ServerConnection when done, so each static call is self-contained.
 * Writes build a DBQueryField list in GetArgs and hand it to DbHelper. Every Log built through a
 * constructor takes its UserID from User.CurrentUser, which must be set before any Log is created.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using DataAccess;


namespace ValdaLor.Classes
{
    public class Log : IEntity
    {
        public int ID { get; set; }
        public string Name { get; set; }
        public int Type { get; set; }
        public DateTime DateAndTime { get; set; }
        public string Desc { get; set; }
        public int UserID { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// User.CurrentUser must not be null here, or construction throws.
        /// </summary>
        public Log()
        {
            UserID = User.CurrentUser.ID;
        }

        public Log(int id, string name)
        {
            ID = id;
            Name = name;
            UserID = User.CurrentUser.ID;
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// The match is case-insensitive on ID or Name. A Log whose Name is null throws here.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();
            return ID.ToString().ToLower().Contains(text) || Name.ToLower().Contains(text);
        }

        #region Static Methods And Fields

        #region Database Methods

        public static List<Log> GetList()
        {
            // Sorts by ID in descending order with no date or user filter.
            return GetList("ID", false, null, null, null);
        }

        /// <summary>
        /// The sort name and userID are joined straight into the SQL, so sort must be a column name
        /// such as those in SortItems. Null from, to or userID leaves that filter out; the date
        /// range takes the place of GetDateCmd's " 1 = 1 " marker, outside the user filter.
        /// </summary>
        public static List<Log> GetList(string sort, bool asc, DateTime? from, DateTime? to, int? userID)
        {
            List<Log> list = new List<Log>();
            Utils.OpenConnection();
            // Example: with userID 5 and asc false, the inner query is "Select * From Logs Where
            // UserID=5" and the text ends with "Order By ID desc".
            OleDbDataReader reader = Utils.GetDateCmd("Select * From (Select * From Logs" + (userID == null ? "" : (" Where UserID=" + userID)) + ") WHERE 1 = 1  Order By " + sort + (asc ? "" : " desc"), "DateAndTime", from, to).ExecuteReader();
            while (reader.Read())
            {
                list.Add(GetItem(reader));
            }
            reader.Close();
            // The reader is closed before the connection. Both run only if no exception occurs
            // first.
            DbHelper.ServerConnection.Close();
            return list;
        }

        public static Log Get(int id)
        {
            Log item = null;
            Utils.OpenConnection();
            // Returns null when no row has this ID.
            OleDbDataReader reader = new OleDbCommand("Select * From Logs Where ID=" + id, DbHelper.ServerConnection).ExecuteReader();
            if (reader.Read())
            {
                item = GetItem(reader);
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }

        public static int Insert(Log item)
        {
            // Returns whatever DbHelper.NextIdForField returns for the insert field list.
            return DbHelper.NextIdForField(GetArgs(item, false), "Logs");
        }

        /// <summary>
        /// The row of a deleted record: its kind and name, with its id in Desc.
        /// </summary>
        public static int InsertDelete(string kind, string name, int id)
        {
            // For example, kind "Product", name "Pen" and id 7 give the Name "Product: Pen" and
            // the Desc "7".
            return Insert(new Log { Name = kind + ": " + name, Type = (int)LogTypes.Delete, Desc = id.ToString() });
        }

        public static int Update(Log item)
        {
            return DbHelper.UpdateRecordFields(GetArgs(item, true), "Logs");
        }

        private static Log GetItem(OleDbDataReader reader)
        {
            // Columns must hold exactly int and DateTime values, or the casts throw. This is the
            // only place UserName is set.
            return new Log((int)reader["ID"], reader["Name"].ToString()) { Type = (int)reader["Type"], DateAndTime = (DateTime)reader["DateAndTime"], Desc = reader["Desc"].ToString(), UserID = (int)reader["UserID"], UserName = reader["UserName"].ToString() };
        }

        private static List<DBQueryField> GetArgs(Log item, bool edit)
        {
            // Name is trimmed, so a null Name throws.
            List<DBQueryField> fields = new List<DBQueryField>() { new DBQueryField("ID", item.ID, DBDataType.Integer), new DBQueryField("Name", item.Name.Trim(), DBDataType.String), new DBQueryField("Type", item.Type, DBDataType.Integer), new DBQueryField("Desc", item.Desc, DBDataType.String), new DBQueryField("UserID", item.UserID, DBDataType.Integer) };
            if (!edit)
            {
                // The timestamp is added only on insert, so an update keeps the original creation
                // time.
                fields.Add(new DBQueryField("DateAndTime", DateTime.Now, DBDataType.DateTime));
            }
            return fields;
        }
        #endregion

        /// <summary>
        /// Column names, paired with display labels, that are fit to pass as the sort argument of
        /// GetList.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[] { new SortItem("ID", "کد", true), new SortItem("DateAndTime", "زمان", true), new SortItem("Name", "نام", true), new SortItem("UserID", "کاربر", true) };

        #endregion
    }
}
