/*
 * Maps rows of the [Tell] table to Tell objects and back over an OLE DB connection, and imports
 * contacts from an Excel sheet. Each read method opens the shared connection through
 * Utils.OpenConnection, runs a command on DbHelper.ServerConnection, turns each reader row into a
 * Tell with FillSimple, and closes the connection itself. Writes go through DefineFields, which
 * turns an object into DBQueryField entries that are handed to DbHelper along with the table name.
 * ImportExcel shows a wizard whose callback, ImportRows, inserts or updates one record per valid
 * sheet row, matching rows by trimmed name. SortItems lists the column expressions and captions
 * offered for ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Forms;
using ValdaLor.Classes;
using DataAccess;

namespace EasyPassword
{
    /// <summary>
    /// Holds one contact record whose plain fields mirror the columns of [Tell]. When the record is
    /// read back, UserInfo carries only the owning user's ID.
    /// </summary>
    public class Tell : IEntity
    {
        /// <summary>
        /// ID
        /// </summary>
        private int _ID;
        /// <summary>
        /// 联系人
        /// </summary>
        private string _Name;
        /// <summary>
        /// 固定电话
        /// </summary>
        private string _Phone;
        /// <summary>
        /// 移动电话
        /// </summary>
        private string _Mobile;
        /// <summary>
        /// 传真
        /// </summary>
        private string _Fax;
        /// <summary>
        /// 组
        /// </summary>
        private string _Group;
        /// <summary>
        /// 说明
        /// </summary>
        private string _Desc;
        /// <summary>
        /// 登记时间
        /// </summary>
        private DateTime _RegTime;
        /// <summary>
        /// 编辑时间
        /// </summary>
        private DateTime _EditTime;
        /// <summary>
        /// 用户
        /// </summary>
        private User _UserInfo;

        /// <summary>
        /// 主键ID
        /// </summary>
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// 联系人
        /// </summary>
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        /// <summary>
        /// 固定电话
        /// </summary>
        public string Phone
        {
            get { return _Phone; }
            set { _Phone = value; }
        }
        /// <summary>
        /// 移动电话
        /// </summary>
        public string Mobile
        {
            get { return _Mobile; }
            set { _Mobile = value; }
        }
        /// <summary>
        /// 传真
        /// </summary>
        public string Fax
        {
            get { return _Fax; }
            set { _Fax = value; }
        }
        /// <summary>
        /// 组
        /// </summary>
        public string Group
        {
            get { return _Group; }
            set { _Group = value; }
        }
        /// <summary>
        /// 说明
        /// </summary>
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }
        /// <summary>
        /// 登记时间
        /// </summary>
        public DateTime RegTime
        {
            get { return _RegTime; }
            set { _RegTime = value; }
        }
        /// <summary>
        /// 编辑时间
        /// </summary>
        public DateTime EditTime
        {
            get { return _EditTime; }
            set { _EditTime = value; }
        }
        /// <summary>
        /// 用户
        /// </summary>
        public User UserInfo
        {
            get { return _UserInfo; }
            set { _UserInfo = value; }
        }

        /// <summary>
        /// Leaves every string property null, so callers must set them before calling Search or any
        /// write, since both call methods on them.
        /// </summary>
        public Tell() { }

        /// <summary>
        /// Sets only ID and Name; the other strings stay null until they are assigned.
        /// </summary>
        public Tell(int id, string name)
        {
            ID = id;
            Name = name;
        }

        /// <summary>
        /// The display text is the contact name alone.
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// 搜索方法
        /// </summary>
        public bool Search(string text)
        {
            // Both sides are lowercased, so the match is a case-insensitive substring test on ID,
            // Name, Phone, Mobile, Fax and Group, but not Desc. For example, text "13" matches ID
            // 213 or a phone number containing 13.
            text = text.ToLower();
            return ID.ToString().ToLower().Contains(text)
                || Name.ToLower().Contains(text)
                || Phone.ToLower().Contains(text)
                || Mobile.ToLower().Contains(text)
                || Fax.ToLower().Contains(text)
                || Group.ToLower().Contains(text);
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static List<Tell> GetList()
        {
            // Defaults to ID descending with no group filter, so the highest ID comes first.
            return GetList("ID", false);
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static List<Tell> GetList(string sort, bool asc)
        {
            // An empty group string means the query has no WHERE clause.
            return GetList(sort, asc, "");
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static List<Tell> GetList(string group)
        {
            // Filters by one group, ordered by ID descending.
            return GetList("ID", false, group);
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static List<Tell> GetList(string sort, bool asc, string group)
        {
            List<Tell> items = new List<Tell>();
            Utils.OpenConnection();
            // The sort string is spliced into ORDER BY as written, so it must be a valid column
            // expression such as the first values in SortItems. When asc is false, DESC is
            // appended. The group filter is a positional ? placeholder, and OLE DB binds it by
            // order rather than by name.
            OleDbCommand cmd = new OleDbCommand("SELECT [ID], [Name], [Phone], [Mobile], [Fax], [Group], [Desc], [RegTime], [EditTime], [UserID] FROM [Tell]"
                + (string.IsNullOrEmpty(group) ? "" : " WHERE ([Group] = ?)")
                + " ORDER BY " + sort + (asc ? "" : " DESC"), DbHelper.ServerConnection);
            // The parameter is added only when the placeholder was added, so the two stay in step.
            if (!string.IsNullOrEmpty(group))
                cmd.Parameters.AddWithValue("Group", group);
            try
            {
                OleDbDataReader sdr = cmd.ExecuteReader();
                while (sdr.Read())
                {
                    items.Add(FillSimple(sdr));
                }
                sdr.Close();
            }
            finally
            {
                // The finally block closes the connection even when reading throws.
                DbHelper.ServerConnection.Close();
            }
            return items;
        }

        /// <summary>
        /// 查询分组列表
        /// </summary>
        public static List<string> GetGroups()
        {
            List<string> items = new List<string>();
            Utils.OpenConnection();
            // Group names come from the separate TellGroups table in RowNum order, not from the
            // distinct values stored in [Tell].
            OleDbDataReader sdr = new OleDbCommand("SELECT [Group] FROM [TellGroups] ORDER BY [RowNum]", DbHelper.ServerConnection).ExecuteReader();
            while (sdr.Read())
            {
                items.Add(sdr["Group"].ToString());
            }
            sdr.Close();
            DbHelper.ServerConnection.Close();
            return items;
        }

        /// <summary>
        /// 查询记录
        /// </summary>
        public static Tell Get(int id)
        {
            Tell item = null;
            Utils.OpenConnection();
            // The id is an int, so it is formatted into the SQL as a plain number. The method
            // returns null when no row matches.
            OleDbDataReader sdr = new OleDbCommand("SELECT [ID], [Name], [Phone], [Mobile], [Fax], [Group], [Desc], [RegTime], [EditTime], [UserID] FROM [Tell] WHERE [ID] = " + id.ToString(), DbHelper.ServerConnection).
                ExecuteReader();
            if (sdr.Read())
            {
                item = FillSimple(sdr);
            }
            sdr.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }

        /// <summary>
        /// 插入记录（自动）
        /// </summary>
        public static int Insert(Tell item)
        {
            // Passes false as the update flag, so DefineFields stamps RegTime. The returned number
            // comes straight from DbHelper.NextIdForField.
            return DbHelper.NextIdForField(DefineFields(item, false), "Tell");
        }

        /// <summary>
        /// 插入记录（部分）
        /// </summary>
        public static void InsertPartial(Tell item)
        {
            // ImportRows uses this form inside its loop, on the connection it opened and closes
            // itself at the end.
            DbHelper.InsertRecord(DefineFields(item, false), "Tell");
        }

        /// <summary>
        /// 更新记录（自动）
        /// </summary>
        public static int Update(Tell item)
        {
            // Passes true as the update flag, so EditTime is stamped and RegTime is left out of
            // the field list.
            return DbHelper.UpdateRecordFields(DefineFields(item, true), "Tell");
        }

        /// <summary>
        /// 更新记录（部分）
        /// </summary>
        public static void UpdatePartial(Tell item)
        {
            DbHelper.UpdateRecordFieldsNoClose(DefineFields(item, true), "Tell");
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public static TellDeleteState Delete(int id)
        {
            // Always runs the CanDelete check first.
            return Delete(id, true);
        }

        /// <summary>
        /// 删除记录
        /// </summary>
        public static TellDeleteState Delete(int id, bool check)
        {
            // The connection is opened before the check so that CanDelete and the delete share it.
            // With check false, the result stays OK and the row is deleted unconditionally.
            Utils.OpenConnection();
            TellDeleteState result = TellDeleteState.OK;
            if (check)
                result = CanDelete(id);
            if (result == TellDeleteState.OK)
                DbHelper.ExecuteCommand("DELETE FROM [Tell] WHERE [ID] = " + id.ToString());
            // The connection is closed whether or not the row was deleted.
            DbHelper.ServerConnection.Close();
            return result;
        }

        /// <summary>
        /// 检查重复名称
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed to match how DefineFields stores it; the ID is passed so the
            // record being edited can be excluded from the check.
            return DbHelper.ExistsRecord("Tell", "Name", name.Trim(), "ID", id);
        }

        /// <summary>
        /// 填充（简单）
        /// </summary>
        private static Tell FillSimple(OleDbDataReader sdr)
        {
            // ID and UserID are cast to int, and the two times to DateTime, so a DBNull in any of
            // them throws. Text columns go through ToString, which turns DBNull into an empty
            // string. UserInfo is built with only the ID and an empty name.
            return new Tell((int)sdr["ID"], sdr["Name"].ToString())
            {
                Phone = sdr["Phone"].ToString(),
                Mobile = sdr["Mobile"].ToString(),
                Fax = sdr["Fax"].ToString(),
                Group = sdr["Group"].ToString(),
                Desc = sdr["Desc"].ToString(),
                RegTime = (DateTime)sdr["RegTime"],
                EditTime = (DateTime)sdr["EditTime"],
                UserInfo = new User((int)sdr["UserID"], "")
            };
        }

        /// <summary>
        /// 定义字段
        /// </summary>
        private static List<DBQueryField> DefineFields(Tell item, bool isUpdate)
        {
            // Every string property is trimmed here, so Name, Phone, Mobile, Fax, Group and Desc
            // must all be non-null before any insert or update. An insert stamps RegTime and an
            // edit EditTime with the current time; UserID is the current user for both.
            return new List<DBQueryField>()
            {
                new DBQueryField("ID", item.ID, DBDataType.Integer),
                new DBQueryField("Name", item.Name.Trim(), DBDataType.String),
                new DBQueryField("Phone", item.Phone.Trim(), DBDataType.String),
                new DBQueryField("Mobile", item.Mobile.Trim(), DBDataType.String),
                new DBQueryField("Fax", item.Fax.Trim(), DBDataType.String),
                new DBQueryField("Group", item.Group.Trim(), DBDataType.String),
                new DBQueryField("Desc", item.Desc.Trim(), DBDataType.String),
                new DBQueryField(isUpdate ? "EditTime" : "RegTime", DateTime.Now, DBDataType.DateTime),
                new DBQueryField("UserID", User.CurrentUser.ID, DBDataType.Integer)
            };
        }

        /// <summary>
        /// 可以删除
        /// </summary>
        public static TellDeleteState CanDelete(int id)
        {
            // Returns OK for every id, so both Delete overloads remove the row.
            return TellDeleteState.OK;
        }

        /// <summary>
        /// Excel导入表
        /// </summary>
        public static void ImportExcel()
        {
            // The first row of the array is the header captions and the second row is the matched
            // field names; the note column has no default match. The field order here fixes the
            // value positions that ImportRows reads.
            ExcelImportWizardForm f = new ExcelImportWizardForm(new ExcelData(new string[,]
            {
                { "组", "联系人", "固定电话", "移动电话", "传真", "备注" },
                { "组", "联系人", "固定电话", "移动电话", "传真", "" }
            }, ImportRows)
            {
                // In the field list, group and contact have default matches named after their
                // captions, while the other four columns start unmatched.
                Fields =
                {
                    new ExcelField("组", false, "组", null, ExcelDataType.String, ""),
                    new ExcelField("联系人", false, "联系人", null, ExcelDataType.String, ""),
                    new ExcelField("固定电话", true, "", null, ExcelDataType.String, ""),
                    new ExcelField("移动电话", true, "", null, ExcelDataType.String, ""),
                    new ExcelField("传真", true, "", null, ExcelDataType.String, ""),
                    new ExcelField("备注", true, "", null, ExcelDataType.String, "")
                }
            });
            // ShowDialog blocks until the wizard closes, and ImportRows runs as the ExcelData
            // callback during that time.
            f.ShowDialog();
        }

        /// <summary>
        /// Values are read by position: 0 group, 1 name, 2 phone, 3 mobile, 4 fax, 5 note. Rows
        /// whose IsValid is false keep their existing result untouched. The method returns true
        /// whatever happens to the individual rows.
        /// </summary>
        private static bool ImportRows(List<ExcelRow> rows, bool overrideExist)
        {
            Utils.OpenConnection();
            int id, newID = 0;
            // The highest existing ID seeds the IDs given to new rows.
            OleDbCommand c = new OleDbCommand("SELECT MAX([ID]) FROM [Tell]", DbHelper.ServerConnection);
            try
            {
                // On an empty table, MAX returns DBNull, so the cast throws and is swallowed;
                // newID stays 0 and the first inserted row gets ID 1.
                newID = (int)c.ExecuteScalar();
            }
            catch { }
            for (int i = 0; i < rows.Count; i++)
            {
                if (rows[i].IsValid)
                {
                    id = 0;
                    try
                    {
                        // A fresh command is built for each row on the connection that is already
                        // open. If several records share a name, the first one read supplies the
                        // ID.
                        c = new OleDbCommand("SELECT [ID] FROM [Tell] WHERE [Tell].[Name] = ?", DbHelper.ServerConnection);
                        c.Parameters.AddWithValue("Name", ((string)rows[i].Values[1]).Trim());
                        OleDbDataReader sdr = c.ExecuteReader();
                        if (sdr.HasRows)
                        {
                            sdr.Read();
                            id = (int)sdr["ID"];
                        }
                        sdr.Close();
                        // A new row takes newID once it is incremented; existing names replace
                        // the ID with the found one before updating.
                        Tell update = new Tell(newID, (string)rows[i].Values[1])
                        {
                            Phone = (string)rows[i].Values[2],
                            Mobile = (string)rows[i].Values[3],
                            Fax = (string)rows[i].Values[4],
                            Group = (string)rows[i].Values[0],
                            Desc = (string)rows[i].Values[5]
                        };
                        // An ID of 0 means no row with this name was found. The name is matched
                        // trimmed, as DefineFields stores it.
                        if (id == 0)
                        {
                            // The increment comes before the assignment, so with a maximum of 40
                            // the first new row gets 41 and the next gets 42. IDs are generated
                            // here, not by Insert.
                            newID++;
                            update.ID = newID;
                            InsertPartial(update);
                            rows[i].AddResult = AddDBResult.Insert;
                        }
                        else if (overrideExist)
                        {
                            // The found ID replaces newID, so the existing record is overwritten
                            // with this row's values.
                            update.ID = id;
                            UpdatePartial(update);
                            rows[i].AddResult = AddDBResult.Update;
                        }
                        else
                        {
                            // An existing name is left unchanged when overrideExist is false.
                            rows[i].AddResult = AddDBResult.Ignored;
                        }
                    }
                    catch
                    {
                        // Any exception in a row marks only that row as failed, and the loop
                        // continues with the next row.
                        rows[i].AddResult = AddDBResult.Fail;
                        rows[i].Desc = "异常：未知错误。";
                    }
                }
            }
            // The connection is closed once, after all rows are done.
            DbHelper.ServerConnection.Close();
            return true;
        }

        /// <summary>
        /// The first value of each entry is spliced into GetList's ORDER BY clause, and the second
        /// is the caption. Group and Desc are SQL keywords, which is why they are bracketed here.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]
        {
            new SortItem("RegTime", "登记时间", false), new SortItem("ID", "ID", false),
            new SortItem("Name", "联系人", true), new SortItem("Phone", "固定电话", true),
            new SortItem("Mobile", "移动电话", true), new SortItem("Fax", "传真", true),
            new SortItem("[Group]", "组", true), new SortItem("[Desc]", "备注", true)
        };
    }
}
