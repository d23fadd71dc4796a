/*
 * Reads and writes password groups in the Groups table and checks whether other tables still point
 * at a group before it is deleted. Every GetList overload ends in the four-argument one, which
 * builds the SQL, runs it on the shared server connection and turns each row into a Group through
 * getItem. Insert and Update send the field list from getParameters to DbHelper. Delete asks
 * CanDelete, which sets one flag for each kind of record that still names the group; the row is
 * removed only when no flag is set.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ValdaLor.Classes;
using System.Data.OleDb;
using ValdaLor.Code;

namespace EasyPassword
{
    /// <summary>
    /// 分组信息
    /// </summary>
    public class Group : IEntity
    {
        #region 属性
        private int _id;
        private string _name;
        /// <summary>
        /// getItem fills this from the info-type columns of each row, and getParameters writes only
        /// its ID back, as infotypeid.
        /// </summary>
        private InfoType _typeInfo;
        private string _desc;
        private bool _status;
        private DateTime _regtime;
        private DateTime _edittime;
        /// <summary>
        /// When read from the database this holds only the user id, with an empty name.
        /// </summary>
        private User _userInfo;

        /// <summary>
        /// ID
        /// </summary>
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }

        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        /// <summary>
        /// 信息类型
        /// </summary>
        public InfoType TypeInfo
        {
            get { return _typeInfo; }
            set { _typeInfo = value; }
        }

        /// <summary>
        /// 说明
        /// </summary>
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }

        /// <summary>
        /// 有效
        /// </summary>
        public bool Status
        {
            get { return _status; }
            set { _status = value; }
        }

        /// <summary>
        /// 注册时间
        /// </summary>
        public DateTime RegTime
        {
            get { return _regtime; }
            set { _regtime = value; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public DateTime EditTime
        {
            get { return _edittime; }
            set { _edittime = value; }
        }

        /// <summary>
        /// 用户资料
        /// </summary>
        public User UserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }

        #endregion 属性

        #region 构造函数
        public Group()
        {
        }

        /// <summary>
        /// Sets only ID and Name; getItem uses this and then fills the rest through the object
        /// initializer.
        /// </summary>
        public Group(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        } 
        #endregion 构造函数
        #region 附加
        /// <summary>
        /// Returning Name means anything that shows a Group as text shows its name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }

        #endregion 附加

        #region 搜索
        /// <summary>
        /// The match ignores case and checks ID and Name. Text "12" matches ID 120, and "WOR"
        /// matches a group named "work". A null text or a null Name throws.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();
            return this.ID.ToString().ToLower().Contains(text)
            || this.Name.ToLower().Contains(text) ;
        } 
		#endregion 搜索
        
        #region 静态方法
        public static List<Group> GetList()
        {
            return GetList("id",true);
        }

        public static List<Group> GetList(string sort, bool asc)
        {
            return GetList(sort, asc, null);
        }

        public static List<Group> GetList(int? infoTypeID)
        {
            return GetList("id", true, infoTypeID);
        }

        /// <summary>
        /// Opens the connection, builds the query, reads each row into the list and closes the
        /// connection in finally, even when the read throws.
        /// </summary>
        public static List<Group> GetList(string sort, bool asc, int? infoTypeID)
        {
            List<Group> list = new List<Group>();

            Utils.OpenConnection();
            string sql = @"select * from Groups";
            // An infoTypeID of 3 adds " where infotypeid=3". A null infoTypeID adds no filter.
            sql += infoTypeID.HasValue ? " where infotypeid=" + infoTypeID : "";
            // For example, sort "name" with asc false gives " order by name desc". A rejected sort
            // string becomes "id".
            sql += " order by " + safeSort(sort) + (asc ? "" : " desc");
            try
            {
                OleDbDataReader reader = new OleDbCommand(sql, DataAccess.DbHelper.ServerConnection).ExecuteReader();
                while (reader.Read())
                {
                    list.Add(getItem(reader));
                }
                reader.Close();
            }
            finally
            {
                DataAccess.DbHelper.ServerConnection.Close();
            }

            return list;
        }

		/// <summary>
		/// Returns null when no row has this id. Only the first row is read.
		/// </summary>
		public static Group Get(int id)
		{
            Group item = null;
			Utils.OpenConnection();
			OleDbDataReader reader = new OleDbCommand("select * from Groups where id=" + id, DataAccess.DbHelper.ServerConnection).ExecuteReader();
			if (reader.Read())
			{
				item = getItem(reader);
			}
			reader.Close();
			DataAccess.DbHelper.ServerConnection.Close();
			return item;
		}

        /// <summary>
        /// The four write methods differ only in which DbHelper call receives the field list.
        /// Insert and Update return that call's int result, and the Partial forms return nothing.
        /// </summary>
        public static int Insert(Group item)
        {
            return DataAccess.DbHelper.NextIdForField(getParameters(item, false), "Groups");
        }

        public static void InsertPartial(Group item)
        {
            DataAccess.DbHelper.InsertRecord(getParameters(item, false), "Groups");
        }

        public static int Update(Group item)
        {
            return DataAccess.DbHelper.UpdateRecordFields(getParameters(item, true), "Groups");
        }

        public static void UpdatePartial(Group item)
        {
            DataAccess.DbHelper.UpdateRecordFieldsNoClose(getParameters(item, true), "Groups");
        }

		public static GroupDeleteState Delete(int id)
		{
            return Delete(id, true);
		}

        /// <summary>
        /// Passing check as false skips CanDelete and deletes at once. The connection is opened
        /// first so that the checks and the delete share it.
        /// </summary>
        public static GroupDeleteState Delete(int id, bool check)
        {
            Utils.OpenConnection();
            GroupDeleteState result = GroupDeleteState.OK;
            if (check)
            {
                result = CanDelete(id);
            }
            if (result == GroupDeleteState.OK)
            {
                DataAccess.DbHelper.ExecuteCommand("delete from Groups where id=" + id);
            }
            DataAccess.DbHelper.ServerConnection.Close();
            return result;
        }

        /// <summary>
        /// 检查名称是否重复
        /// </summary>
        public static bool CheckDuplicate(int id,string name)
        {
            // The name is trimmed before it is passed on, so "abc " and "abc" are treated as the
            // same name.
            return DataAccess.DbHelper.ExistsRecord("Groups", "name", name.Trim(), "id", id);
        } 

        #region 内部调用
		/// <summary>
		/// The row must hold non-null id, infotypeid, regtime, edittime and userid values, or the
		/// casts throw. The name and the info-type fields are read from the same row.
		/// </summary>
		private static Group getItem(OleDbDataReader reader)
		{
			return new Group
			(
				(int)reader["id"],
				reader["name"].ToString()
			)
			{
                TypeInfo = new InfoType((int)reader["infotypeid"], reader["infotype"].ToString())
                {
                    Desc = reader["infotypedesc"].ToString()
                },
				Desc = reader["desc"].ToString(),
				RegTime = (DateTime)reader["regtime"],
				EditTime = (DateTime)reader["edittime"],
				UserInfo = new User
				(
					(int)reader["userid"],
					""
				)
			};
		}

		private static List<DBQueryField> getParameters(Group item, bool isUpdate)
		{
			// edittime is always set to the current time and userid to the current user, whatever
			// the item holds. regtime is not among the fields.
			return new List<DBQueryField> 
			{                
				new DBQueryField("id", item.ID, DBDataType.Integer),
				new DBQueryField("name", item.Name, DBDataType.String),
				new DBQueryField("infotypeid", item.TypeInfo.ID, DBDataType.Integer),
				new DBQueryField("desc", item.Desc, DBDataType.String),
				new DBQueryField("edittime", DateTime.Now, DBDataType.DateTime),
				new DBQueryField("userid", User.CurrentUser.ID, DBDataType.Integer)
			};
		}

        /// <summary>
        /// Accepts only letters, digits, underscore, square brackets and dots, so "[desc]" passes.
        /// Null, an empty string or anything with a space or quote falls back to "id".
        /// </summary>
        private static string safeSort(string sort)
        {
            if (sort == null || !Regex.IsMatch(sort, @"^[A-Za-z0-9_\[\]\.]+$"))
            {
                return "id";
            }
            return sort;
        }
		#endregion 内部调用 

        /// <summary>
        /// Each check that finds a record ORs in its own flag, so several can be set together. A
        /// group still used by accounts and people returns AccountError | PersonalError, and Delete
        /// then skips the delete.
        /// </summary>
        public static GroupDeleteState CanDelete(int id)
        {
            bool dbSession = UiHelpers.ComboBoxHelper.BeginSession();
            
            var result = GroupDeleteState.OK;
            if (HasLogin(id)) result |= GroupDeleteState.LoginError;
            if (HasAccount(id)) result |= GroupDeleteState.AccountError;
            if (HasCrypto(id)) result |= GroupDeleteState.CryptoError;
            if (HasSecureText(id)) result |= GroupDeleteState.SecureTextError;
            if (HasPersonal(id)) result |= GroupDeleteState.PersonalError;
            if (HasOther(id)) result |= GroupDeleteState.OtherError;

            UiHelpers.ComboBoxHelper.EndSession(dbSession);

            return result;
        }

        /// <summary>
        /// Each Has method pairs a table with the column in it that holds the group id. The names
        /// differ from table to table.
        /// </summary>
        public static bool HasLogin(int id)
        {
            return HasRecord("DBLOGIN", "GROUP_ID", id);
        }
        public static bool HasAccount(int id)
        {
            return HasRecord("account", "group_id", id);
        }
        public static bool HasCrypto(int id)
        {
            return HasRecord("item", "g_id", id);
        }
        public static bool HasSecureText(int id)
        {
            return HasRecord("DESC_Text", "[Group]", id);
        }
        public static bool HasPersonal(int id)
        {
            return HasRecord("People", "Group_ID", id);
        }
        public static bool HasOther(int id)
        {
            return HasRecord("Others", "GroupID", id);
        }
        /// <summary>
        /// Whether a row of the kind's table names the group in its group column. Leaves the
        /// connection as it found it.
        /// </summary>
        private static bool HasRecord(string table, string groupColumn, int id)
        {
            bool state = UiHelpers.ComboBoxHelper.EnsureConnectionOpen();
            // The id is bound to the positional ? placeholder. OleDb matches parameters by order,
            // not by the "@id" name.
            OleDbCommand command = new OleDbCommand("select count(*) from " + table + " where " + groupColumn + " = ?", DataAccess.DbHelper.ServerConnection);
            command.Parameters.AddWithValue("@id", id);
            int count = (int)command.ExecuteScalar();
            UiHelpers.ComboBoxHelper.RestoreConnection(state);
            // Any matching row, even one, counts as a reference.
            return count > 0;
        }
        #endregion 静态方法

        /// <summary>
        /// 排序项目
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]{
        new SortItem("infotype","infotype",false),
        new SortItem("ID","id",true),
        new SortItem("name","name",true),
        new SortItem("[desc]","desc",true)
        };
    }
}
