/*
 * Maps rows of the [Reminder] table in an OLE DB database to Reminder objects and offers static
 * methods to query, insert, update and soft-delete them. Most query methods open the shared
 * DbHelper.ServerConnection through Utils.OpenConnection, turn each row into an object with
 * GetReminderFromReader, then close that connection. Find and HasReminder instead put the
 * connection back in whatever state they found it. Writes pass through GetDataFields, which turns
 * an instance into the column list handed to DbHelper. Deletion only sets P_deleted, which most
 * read queries filter out, and P_ref with P_type ties a reminder to another record so it can be
 * found, deleted or renamed with it.
 */
using System;
using System.Collections.Generic;
using ValdaLor;
using ValdaLor.Classes;
using System.Data.OleDb;
using ValdaLor.Code;
using DataAccess;
using UiHelpers;

namespace EasyPassword
{
    /// <summary>
    /// One reminder row; the property setters only store values, and nothing reaches the database
    /// until one of the static write methods is called.
    /// </summary>
    public class Reminder : IEntity
    {
        private int id;
        private string name;
        private DateTime date;
        private int number;
        /// <summary>
        /// Zero stands for "no referenced record": the reader maps a null P_Ref to 0, and
        /// GetDataFields writes 0 back as null.
        /// </summary>
        private int refID;
        /// <summary>
        /// The value "person" is the one GetList(personID) and ChangePersonName filter on; the
        /// reader maps a null P_type to an empty string.
        /// </summary>
        private string type;
        /// <summary>
        /// False means still pending: GetShownList and HasReminder only pick rows whose P_status is
        /// false, and ChangeStatus flips it.
        /// </summary>
        private bool status;
        /// <summary>
        /// Filled from P_RegTime when read, but GetDataFields never writes it.
        /// </summary>
        private DateTime regTime;
        private DateTime editTime;
        private User userInfo;
        /// <summary>
        /// Soft-delete flag backed by P_deleted.
        /// </summary>
        private bool deleted;

        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// Read-only alias of Name; the private setter discards its value, so Search and the rename
        /// methods see Name through it.
        /// </summary>
        public string Desc
        {
            get { return Name; }
            private set { }
        }
        public DateTime Date
        {
            get { return date; }
            set { date = value; }
        }
        public int Number
        {
            get { return number; }
            set { number = value; }
        }
        public int RefID
        {
            get { return refID; }
            set { refID = value; }
        }
        public string Type
        {
            get { return type; }
            set { type = value; }
        }
        public bool Status
        {
            get { return status; }
            set { status = value; }
        }
        public DateTime RegTime
        {
            get { return regTime; }
            set { regTime = value; }
        }
        public DateTime EditTime
        {
            get { return editTime; }
            set { editTime = value; }
        }
        public User UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }
        public bool Deleted
        {
            get { return deleted; }
            set { deleted = value; }
        }

        public Reminder()
        {

        }
        public Reminder(int id, string name)
        {
            this.ID = id;
            // Assigning to Desc stores nothing; the chained assignment still yields name, so Name
            // ends up set to name.
            this.Name = Desc = name;
        }
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Case-insensitive substring match on the ID digits or the name, e.g. ID 42 matches "4"; a
        /// null text or null Name throws NullReferenceException.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();
            return ID.ToString().ToLower().Contains(text) || Desc.ToLower().Contains(text);
        }
        public static List<Reminder> GetList()
        {
            return GetList("P_date", false, null, null);
        }
        public static List<Reminder> GetList(string sort, bool asc)
        {
            return GetList(sort, asc, null, null);
        }
        public static List<Reminder> GetList(int personID)
        {
            // Filters to rows whose P_ref is personID with P_type 'person', newest date first and
            // with no date bounds.
            return GetList(null, null, personID);
        }
        public static List<Reminder> GetList(string sort, bool asc, DateTime? from, DateTime? to)
        {
            return GetList(sort, asc, from, to, null);
        }
        public static List<Reminder> GetList(DateTime? from, DateTime? to, int? personID)
        {
            return GetList("P_date", false, from, to, personID);
        }
        /// <summary>
        /// Null sort, from, to or personID each drop that part of the query.
        /// </summary>
        public static List<Reminder> GetList(string sort, bool asc, DateTime? from, DateTime? to, int? personID)
        {
            List<Reminder> list = new List<Reminder>();
            // A sort that contains anything but word characters, whitespace, commas, dots or
            // square brackets is replaced by "P_date", so only column lists such as "P_date,
            // P_number" reach ORDER BY.
            if (sort != null && !System.Text.RegularExpressions.Regex.IsMatch(sort, @"^[\w\s,\.\[\]]*$"))
                sort = "P_date";
            Utils.OpenConnection();
            string cmdText = "SELECT * FROM [Reminder] Where P_deleted=false AND 1 = 1 ";
            // For personID 7 this appends " And P_ref=7 And P_type='person'"; with no value
            // nothing is added.
            cmdText += personID.HasValue ? " And P_ref=" + personID + " And P_type='person'" : "";
            // The date range is applied to P_date by Utils.GetDateCmd in place of the " 1 = 1 "
            // marker; the ORDER BY text must come last in the string handed to it. With no bound
            // it strips " AND" (with the marker) and the other upper-case keywords, hence the
            // mixed case of the rest. With asc false the order is descending, so GetList()
            // returns the latest dates first.
            OleDbDataReader reader = 
                Utils.GetDateCmd(cmdText + " Order By " + sort + (asc ? "" : " DESC"), "P_date", from, to).
                ExecuteReader();
            while (reader.Read())
            {
                list.Add(GetReminderFromReader(reader));
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return list;
        }
        /// <summary>
        /// Pending reminders flagged for display, earliest date first and P_number breaking ties
        /// between equal dates.
        /// </summary>
        public static List<Reminder> GetShownList()
        {
            List<Reminder> list = new List<Reminder>();
            Utils.OpenConnection();
            OleDbDataReader reader = 
                new OleDbCommand("SELECT * FROM [Reminder] WHERE p_show=true AND p_status=false AND P_deleted=false ORDER BY P_date,P_number",
                DbHelper.ServerConnection).ExecuteReader();
            while (reader.Read())
            {
                list.Add(GetReminderFromReader(reader));
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return list;
        }
        /// <summary>
        /// Looks up by key without the P_deleted filter, so a soft-deleted row is still returned;
        /// null when no row matches.
        /// </summary>
        public static Reminder Get(int id)
        {
            Reminder item = null;
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM [Reminder] WHERE P_ID=" + id, DbHelper.ServerConnection).ExecuteReader();
            if (reader.Read())
            {
                item = GetReminderFromReader(reader);
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }
        /// <summary>
        /// Only the first matching row the reader yields is returned; the reference is passed as a
        /// string parameter.
        /// </summary>
        public static Reminder GetByRef(DateTime date, int refID, string type)
        {
            Reminder item = null;
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM [Reminder] WHERE P_deleted=false AND p_date=? AND p_ref=? AND P_type=?", DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("p_date", date);
            cmd.Parameters.AddWithValue("p_ref", refID.ToString());
            cmd.Parameters.AddWithValue("p_type", type);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                item = GetReminderFromReader(reader);
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }
        /// <summary>
        /// Runs the same query as GetByRef.
        /// </summary>
        public static Reminder Get(DateTime date, int personID, string type)
        {
            Reminder item = null;
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM [Reminder] WHERE P_deleted=false AND p_date=? AND p_ref=? AND P_type=?", DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("p_date", date);
            cmd.Parameters.AddWithValue("p_ref", personID.ToString());
            cmd.Parameters.AddWithValue("p_type", type);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                item = GetReminderFromReader(reader);
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }
        /// <summary>
        /// Matches on reference and type at any date, returning the first row read or null.
        /// </summary>
        public static Reminder Get(int personID, string type)
        {
            Reminder item = null;
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM [Reminder] WHERE P_deleted=false AND p_ref=? AND P_type=?", DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("p_ref", personID);
            cmd.Parameters.AddWithValue("p_type", type);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                item = GetReminderFromReader(reader);
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }
        /// <summary>
        /// Runs the same query as Get(personID, type).
        /// </summary>
        public static Reminder GetRef(int refID, string type)
        {
            Reminder item = null;
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM [Reminder] WHERE P_deleted=false AND p_ref=? AND P_type=?", DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("p_ref", refID);
            cmd.Parameters.AddWithValue("p_type", type);
            OleDbDataReader reader = cmd.ExecuteReader();
            if (reader.Read())
            {
                item = GetReminderFromReader(reader);
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }
        /// <summary>
        /// True when at least one shown, pending, undeleted reminder has a date earlier than the
        /// database's current time.
        /// </summary>
        public static bool HasReminder()
        {
            bool state = ComboBoxHelper.EnsureConnectionOpen();
            // COUNT(*) comes back from the provider as an int, which is what this cast needs.
            int count = (int)DbHelper.ExecuteScalarCommand("SELECT COUNT(*) FROM [Reminder] WHERE P_deleted=false AND p_show=true AND p_status=false AND p_date<now()");
            ComboBoxHelper.RestoreConnectionState(state);
            return count > 0;
        }
        /// <summary>
        /// Inverts P_Status in the database, so calling it twice restores the original value; the
        /// row's P_deleted flag is not checked.
        /// </summary>
        public static void ChangeStatus(int id)
        {
            Utils.OpenConnection();
            DbHelper.ExecuteCommand("UPDATE [Reminder] SET P_Status = NOT P_Status WHERE P_ID=" + id);
            DbHelper.ServerConnection.Close();
        }

        /// <summary>
        /// Only P_type and P_Ref are checked for DBNull; a null in any other column read here makes
        /// its cast throw InvalidCastException.
        /// </summary>
        private static Reminder GetReminderFromReader(OleDbDataReader reader)
        {
            // UserInfo carries just the user id, with an empty name.
            return new Reminder((int)reader["P_ID"], reader["P_Name"].ToString())
            {
                Date = (DateTime)reader["P_Date"],
                Number = (int)reader["P_Number"],
                Type = reader["P_type"] == DBNull.Value ? "" : reader["P_type"].ToString(),
                RefID = reader["P_Ref"] == DBNull.Value ? 0 : (int)reader["P_Ref"],
                Status = (bool)reader["P_Status"],
                Deleted = (bool)reader["P_deleted"],
                RegTime = (DateTime)reader["P_RegTime"],
                EditTime = (DateTime)reader["P_EditTime"],
                UserInfo = new User((int)reader["P_UserID"], "")
            };
        }
        /// <summary>
        /// Type and Name must not be null, since both are trimmed, so an instance built with the
        /// parameterless constructor needs Type set before it is written.
        /// </summary>
        private static List<DBQueryField> GetDataFields(Reminder item, bool edit)
        {
            // P_Show is always written as true, P_EditTime as the current time and P_UserID as the
            // current user, whatever the instance holds.
            return new List<DBQueryField>()
            {
                new DBQueryField("P_ID", item.ID, DBDataType.Integer),
                new DBQueryField("P_Name", item.Name.Trim (), DBDataType.String),
                new DBQueryField("P_Date", item.Date, DBDataType.Date),
                new DBQueryField("P_Number", item.Number, DBDataType.Integer),
                new DBQueryField("P_Show", true, DBDataType.Boolean),
                new DBQueryField("P_type", item.Type.Trim (), DBDataType.String),
                new DBQueryField("P_ref", item.RefID == 0 ? (object) DBNull.Value : item.RefID, DBDataType.Integer),
                new DBQueryField("P_EditTime", DateTime.Now, DBDataType.DateTime),
                new DBQueryField("P_UserID", User.CurrentUser.ID, DBDataType.Integer)
            };
        }
        /// <summary>
        /// Insert, InsertPartial, Update and UpdatePartial all build the same column list from
        /// GetDataFields.
        /// </summary>
        public static int Insert(Reminder item)
        {
            return DbHelper.NextIdForField(GetDataFields(item, false), "Reminder");
        }
        public static void InsertPartial(Reminder item)
        {
            DbHelper.InsertRecord(GetDataFields(item, false), "Reminder");
        }
        public static int Update(Reminder item)
        {
            return DbHelper.UpdateRecordFields(GetDataFields(item, true), "Reminder");
        }
        public static void UpdatePartial(Reminder item)
        {
            DbHelper.UpdateRecordFieldsNoClose(GetDataFields(item, true), "Reminder");
        }
        #region Delete

        public static ReminderDeleteState Delete(int id)
        {
            return Delete(id, true);
        }
        /// <summary>
        /// When check is true, CanDelete decides first; the row is soft-deleted only if the state
        /// is OK, and the state is returned either way.
        /// </summary>
        public static ReminderDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();
            ReminderDeleteState state = ReminderDeleteState.OK;
            if (check)
            {
                state = CanDelete(id);
            }
            if (state == ReminderDeleteState.OK)
            {
                DbHelper.ExecuteCommand("UPDATE [Reminder] SET P_deleted = true WHERE P_ID=" + id);
            }
            DbHelper.ServerConnection.Close();
            return state;
        }
        /// <summary>
        /// The name is trimmed before the lookup, the same way GetDataFields stores it, so stored
        /// and compared values line up.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return DbHelper.ExistsRecord("Reminder", "", name.Trim(), "P_Name", id);
        }
        #endregion
        #region State
        /// <summary>
        /// Returns OK for every id, so Delete(id, true) never refuses.
        /// </summary>
        public static ReminderDeleteState CanDelete(int id)
        {
            return ReminderDeleteState.OK;
        }
        #endregion

        /// <summary>
        /// Soft-deletes every row with this reference and type, whatever its date, deleted or not.
        /// </summary>
        public static void Delete(int personID, string type)
        {
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(
                "UPDATE [Reminder] SET P_deleted = true WHERE p_ref=? AND P_type=?",
                DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("p_ref", personID.ToString());
            cmd.Parameters.AddWithValue("p_type", type);
            cmd.ExecuteNonQuery();
            DbHelper.ServerConnection.Close();
        }
        /// <summary>
        /// A null date returns at once, before any connection is opened, and nothing is changed.
        /// </summary>
        public static void Delete(DateTime? date, int personID, string type)
        {
            if (date == null) return;
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(
                "UPDATE [Reminder] SET P_deleted = true WHERE p_date=? AND p_ref=? AND P_type=?",
                DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("p_date", date);
            cmd.Parameters.AddWithValue("p_ref", personID.ToString ());
            cmd.Parameters.AddWithValue("p_type", type);
            cmd.ExecuteNonQuery();
            DbHelper.ServerConnection.Close();
        }
        /// <summary>
        /// Same as Delete(date, personID, type) except that refID is passed as an int parameter
        /// rather than a string.
        /// </summary>
        public static void DeleteByRef(DateTime? date, int refID, string type)
        {
            if (date == null) return;
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(
                "UPDATE [Reminder] SET P_deleted = true WHERE p_date=? AND p_ref=? AND P_type=?",
                DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("p_date", date);
            cmd.Parameters.AddWithValue("p_ref", refID);
            cmd.Parameters.AddWithValue("p_type", type);
            cmd.ExecuteNonQuery();
            DbHelper.ServerConnection.Close();
        }
        /// <summary>
        /// Gives the next occurrence of the birthday's month and day, today included, with no time
        /// of day.
        /// </summary>
        public static DateTime GetBirthDate(DateTime birthday)
        {
            int year = DateTime.Today.Year;
            // The day is capped at the month's length, so a day-29 birthday in February falls on
            // day 28 in a year whose February has 28 days.
            DateTime date = new DateTime(year, birthday.Month, Math.Min(birthday.Day, DateTime.DaysInMonth(year, birthday.Month)));
            // A date already passed this year moves to next year; one equal to today stays.
            date = date < DateTime.Today ? date.AddYears(1) : date;
            return date;
        }
        /// <summary>
        /// True whenever Find returns an id, which includes soft-deleted rows, since Find does not
        /// filter P_deleted.
        /// </summary>
        public static bool Exist(DateTime date, int personID, string type)
        {
            return Find(date, personID, type) > -1;
        }
        /// <summary>
        /// Returns the P_ID of the first row matching date, reference and type, or -1 when none
        /// does.
        /// </summary>
        public static int Find(DateTime date, int personID, string type)
        {
            // The connection is opened for the query when it is closed, and left as it was found.
            bool state = ComboBoxHelper.EnsureConnectionOpen();
            OleDbCommand cmd = new OleDbCommand("SELECT * FROM [Reminder] WHERE p_date=? AND p_ref=? AND P_type=?", DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("p_date", date);
            cmd.Parameters.AddWithValue("p_ref", personID);
            cmd.Parameters.AddWithValue("p_type", type);
            OleDbDataReader reader = cmd.ExecuteReader();
            int id = -1;
            if (reader.Read())
            {
                id = (int)reader["P_ID"];
            }
            reader.Close();
            ComboBoxHelper.RestoreConnectionState(state);
            return id;
        }
        /// <summary>
        /// Every name among this person's rows, deleted ones included, has each occurrence of
        /// oldName replaced; for example "Call Old today" becomes "Call New today" for oldName
        /// "Old" and newName "New".
        /// </summary>
        public static void ChangePersonName(int personID, string oldName, string newName)
        {
            // Equal names mean nothing to rename; past this check an empty oldName makes
            // string.Replace throw ArgumentException and a null one ArgumentNullException.
            if (oldName == newName) return;
            Utils.OpenConnection();
            List<Reminder> list = new List<Reminder>();
            OleDbDataReader reader = new OleDbCommand(
                    "SELECT * FROM [Reminder] WHERE P_type='person' AND P_ref=" + personID,
                DbHelper.ServerConnection).ExecuteReader();
            while (reader.Read())
            {
                list.Add(GetReminderFromReader(reader));
            }
            // The reader must be closed before the updates run, since they share the same
            // connection.
            reader.Close();
            foreach (Reminder item in list)
            {
                OleDbCommand cmd = new OleDbCommand("UPDATE [Reminder] SET P_Name=? WHERE P_ID=?", DbHelper.ServerConnection);
                // Replace also changes oldName where it appears inside a longer word.
                cmd.Parameters.AddWithValue("P_Name", item.Desc.Replace (oldName,newName));
                cmd.Parameters.AddWithValue("P_ID", item.ID);
                cmd.ExecuteNonQuery();
            }
            DbHelper.ServerConnection.Close();
        }
        /// <summary>
        /// Works like ChangePersonName, but matches every row with this P_ref whatever its type.
        /// </summary>
        public static void ChangeRefName(int refID, string oldName, string newName)
        {
            if (oldName == newName) return;
            Utils.OpenConnection();
            List<Reminder> list = new List<Reminder>();
            OleDbDataReader reader = new OleDbCommand(
                "SELECT * FROM [Reminder] WHERE P_ref = " + refID,
                DbHelper.ServerConnection).ExecuteReader();

            while (reader.Read())
            {
                list.Add(GetReminderFromReader(reader));
            }
            reader.Close();
            foreach (Reminder item in list)
            {
                OleDbCommand cmd = new OleDbCommand("UPDATE [Reminder] SET P_Name=? WHERE P_ID=?", DbHelper.ServerConnection);
                cmd.Parameters.AddWithValue("P_Name", item.Desc.Replace(oldName, newName));
                cmd.Parameters.AddWithValue("P_ID", item.ID);
                cmd.ExecuteNonQuery();
            }
            DbHelper.ServerConnection.Close();
        }
    }
}
