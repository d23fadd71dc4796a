/*
 * Represents an application user and maps it to the Users table, with each user's site names
 * stored as UserAccess rows keyed by UserID. Reads build the user from its row through GetItem and
 * then attach its site list through GetAccessList. Insert and Update write the user columns built
 * by GetQueryFields and then write the site rows; Update deletes the old rows first, so the stored
 * list is replaced. The database methods work on the shared DbHelper.ServerConnection, which
 * helpers such as GetAccessList leave open or closed as they found it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;
using DataAccess;
using UiHelpers;

namespace ValdaLor.Classes
{
    public class User : IEntity
    {
        int _id;
        string _name, _username, _password, _firstname, _lastname;
        DateTime _regtime;
        List<string> _accesslist;
        public int ID { get { return _id; } set { _id = value; } }
        public string Name { get { return _name; } set { _name = value; } }
        public string UserName { get { return _username; } set { _username = value; } }
        public string Password { get { return _password; } set { _password = value; } }
        public string FirstName { get { return _firstname; } set { _firstname = value; } }
        public string LastName { get { return _lastname; } set { _lastname = value; } }
        public DateTime RegTime { get { return _regtime; } set { _regtime = value; } }
        public List<string> AccessList { get { return _accesslist; } set { _accesslist = value; } }

        public User()
        { }
        /// <summary>
        /// Name and UserName are separate fields, but this constructor gives them the same value;
        /// GetQueryFields writes Name, not UserName, to the UserName column.
        /// </summary>
        public User(int id, string name)
        {
            ID = id;
            Name = UserName = name;
        }

        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Case-insensitive substring match on ID, Name, FirstName and LastName; for example, "ali"
        /// matches Name "Ali12". Name, FirstName and LastName must be non-null, which GetItem
        /// ensures by using ToString on each column.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();
            return ID.ToString().ToLower().Contains(text)
                || Name.ToLower().Contains(text)
                || FirstName.ToLower().Contains(text)
                || LastName.ToLower().Contains(text);
        }

        public static List<User> GetList()
        {
            List<User> list = new List<User>();
            Utils.OpenConnection();
            try
            {
                OleDbDataReader reader = new OleDbCommand("SELECT * FROM Users ORDER BY UserName ASC", DbHelper.ServerConnection).ExecuteReader();
                while (reader.Read())
                {
                    User item = GetItem(reader);
                    // GetAccessList runs on the same connection while this reader is open, and its
                    // state helpers leave the connection open for the rest of the loop.
                    item.AccessList = GetAccessList(item.ID);
                    list.Add(item);
                }
                reader.Close();
            }
            finally
            {
                DbHelper.ServerConnection.Close();
            }
            return list;
        }
        private static List<string> GetAccessList(int id)
        {
            // Remembers whether the connection was already open, so RestoreConnectionState puts it
            // back the way the caller had it.
            bool open = ComboBoxHelper.EnsureConnectionOpen();
            List<string> list = new List<string>();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM UserAccess WHERE UserID=" + id.ToString() + " ORDER BY ID ASC", DbHelper.ServerConnection).ExecuteReader();
            while (reader.Read())
            {
                list.Add(reader["Site"].ToString());
            }
            reader.Close();
            ComboBoxHelper.RestoreConnectionState(open);
            return list;
        }
        public static User Get(int id)
        {
            User item = null;
            Utils.OpenConnection();
            try
            {
                OleDbDataReader reader = new OleDbCommand("SELECT * FROM Users WHERE ID=" + id.ToString(), DbHelper.ServerConnection).ExecuteReader();
                if (reader.Read())
                {
                    item = GetItem(reader);
                    item.AccessList = GetAccessList(item.ID);
                }
                reader.Close();
            }
            finally
            {
                DbHelper.ServerConnection.Close();
            }
            return item;
        }
        public static int Insert(User item)
        {
            // The returned ID is also used as the UserID of the new access rows, so the user row
            // is written before them.
            int id = DbHelper.NextIdForField(GetQueryFields(item, false), "Users");
            InsertAccessList(item.AccessList, id);
            return id;
        }
        public static void InsertAccessList(List<string> items, int id)
        {
            Utils.OpenConnection();
            OleDbCommand cmdCounter = new OleDbCommand("SELECT max(ID) FROM UserAccess", DbHelper.ServerConnection);
            // If the scalar cast throws, the counter stays at 1.
            int counter = 1;
            try
            {
                counter = (int)cmdCounter.ExecuteScalar();
            }
            catch { }
            foreach (string i in items)
            {
                // The counter is incremented before each insert, so each new row gets the next ID;
                // for example, a current maximum of 7 with two sites gives rows 8 and 9.
                counter++;
                OleDbCommand cmd = new OleDbCommand("INSERT INTO UserAccess (ID,UserID,Site) VALUES (@ID,@UserID,@Site)", DbHelper.ServerConnection);
                cmd.Parameters.AddWithValue("@ID", counter);
                cmd.Parameters.AddWithValue("@UserID", id);
                cmd.Parameters.AddWithValue("@Site", i);
                cmd.ExecuteNonQuery();
            }
            DbHelper.ServerConnection.Close();
        }
        public static int Update(User item)
        {
            int result = DbHelper.UpdateRecordFields(GetQueryFields(item, true), "Users");
            // The user's access rows are deleted and then written again, so any removed sites
            // disappear; each helper opens and closes the connection itself.
            DeleteAccessList(item.ID);
            InsertAccessList(item.AccessList, item.ID);
            return result;
        }

        public static UserDeleteState Delete(int id)
        {
            return Delete(id, true);
        }
        /// <summary>
        /// When check is false, CanDelete is skipped and the rows are always deleted; otherwise a
        /// non-OK state leaves both tables untouched and is returned to the caller.
        /// </summary>
        public static UserDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();
            UserDeleteState state = UserDeleteState.OK;
            if (check)
            {
                state = CanDelete(id);
            }
            if (state == UserDeleteState.OK)
            {
                DbHelper.ExecuteCommand("DELETE FROM Users WHERE ID=" + id.ToString());
                DbHelper.ExecuteCommand("DELETE FROM UserAccess WHERE UserID=" + id.ToString());
            }
            DbHelper.ServerConnection.Close();
            return state;
        }
        public static void DeleteAccessList(int id)
        {
            Utils.OpenConnection();
            DbHelper.ExecuteCommand("DELETE FROM UserAccess WHERE UserID=" + id.ToString());
            DbHelper.ServerConnection.Close();
        }
        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed, matching how GetQueryFields stores it.
            return DbHelper.ExistsRecord("Users", "UserName", name.Trim(), "ID", id);
        }

        /// <summary>
        /// RegTime is not read, and AccessList stays null until the caller assigns it.
        /// </summary>
        static User GetItem(OleDbDataReader reader)
        {
            return new User((int)reader["ID"], reader["UserName"].ToString())
            {
                Password = reader["UserPassword"].ToString(),
                FirstName = reader["FirstName"].ToString(),
                LastName = reader["LastName"].ToString()
            };
        }
        private static List<DBQueryField> GetQueryFields(User item, bool update)
        {
            List<DBQueryField> Fields = new List<DBQueryField>(){
                new DBQueryField("ID",item.ID,DBDataType.Integer),
                new DBQueryField("UserName",item.Name.Trim(),DBDataType.String),
                new DBQueryField("UserPassword",item.Password.Trim(),DBDataType.String),
                new DBQueryField("FirstName",item.FirstName.Trim(),DBDataType.String),
                new DBQueryField("LastName",item.LastName.Trim(),DBDataType.String)
            };
            // RegTime is added only on insert, so an update keeps the stored registration time.
            if (!update)
            {
                Fields.Add(new DBQueryField("RegTime", DateTime.Now, DBDataType.DateTime));
            }
            return Fields;
        }

        /// <summary>
        /// ID 1 is refused with IDError; every other ID returns OK.
        /// </summary>
        public static UserDeleteState CanDelete(int id)
        {

            bool open = ComboBoxHelper.EnsureConnectionOpen();
            UserDeleteState state = UserDeleteState.OK;
            if (id == 1)
            {
                state = UserDeleteState.IDError;
            }
            ComboBoxHelper.RestoreConnectionState(open);
            return state;
        }
        public static string GetHasError(int id)
        {
            // ID 1 gets a fixed message, the same case that CanDelete rejects.
            if (id == 1)
            {
                return "کاربر مدیر را نمی توانید حذف کنید";
            }
            string[] _query = new string[]{
            };
            string[] _items = new string[]{
            };
            string str = "";
            bool open = ComboBoxHelper.EnsureConnectionOpen();
            for (int i = 0; i < _query.Length; i++)
            {
                if ((int)DbHelper.ExecuteScalarCommand(string.Format(_query[i], id.ToString())) > 0)
                {
                    str = string.Format("{0} وجود دارد، قبل از حذف حسابداری حذف نمائید", _items[i]);
                    break;
                }
            }
            ComboBoxHelper.RestoreConnectionState(open);
            return str;
        }

        /// <summary>
        /// Shared, initially empty instance: its string fields stay null, so Search would throw
        /// until they are set.
        /// </summary>
        public static User CurrentUser = new User();
    }
}
