/*
 * Maps rows of the Others table to `Other` objects, each holding a name, a group, nine free-text
 * info fields, a tag, a description, timestamps and an owning user. The static methods read and
 * write that table through `Utils.OpenConnection` and the shared `DbHelper.ServerConnection`, and
 * each opens before touching the database and closes afterwards. `getInfo` turns a reader row into
 * an object, and `getFields` turns an object into the column list the `DbHelper` write calls take.
 * `ImportExcel` shows a wizard that hands validated spreadsheet rows to `ImportExcelRow`, which
 * inserts or updates records and creates missing groups as it goes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using DataAccess;

namespace EasyPassword
{
    public class Other : IEntity
    {
        private int _id;
        private string _name;
        /// <summary>
        /// Only the group's ID is written back by getFields; the name is filled from the _GroupName
        /// column on read.
        /// </summary>
        private Group _groupInfo;
        private string _info1;
        private string _info2;
        private string _info3;
        private string _info4;
        private string _info5;
        private string _info6;
        private string _info7;
        private string _info8;
        private string _info9;
        private string _tag;
        private string _desc;
        private DateTime _regTime;
        private DateTime _editTime;
        /// <summary>
        /// Built on read with only the _UserID value and an empty name, so other user details are
        /// not loaded here.
        /// </summary>
        private User _userInfo;
        public int ID
        {
            get { return _id; }
            set { _id = value; }
        }
        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        public Group GroupInfo
        {
            get { return _groupInfo; }
            set { _groupInfo = value; }
        }
        public string Info1
        {
            get { return _info1; }
            set { _info1 = value; }
        }
        public string Info2
        {
            get { return _info2; }
            set { _info2 = value; }
        }
        public string Info3
        {
            get { return _info3; }
            set { _info3 = value; }
        }
        public string Info4
        {
            get { return _info4; }
            set { _info4 = value; }
        }
        public string Info5
        {
            get { return _info5; }
            set { _info5 = value; }
        }
        public string Info6
        {
            get { return _info6; }
            set { _info6 = value; }
        }
        public string Info7
        {
            get { return _info7; }
            set { _info7 = value; }
        }
        public string Info8
        {
            get { return _info8; }
            set { _info8 = value; }
        }
        public string Info9
        {
            get { return _info9; }
            set { _info9 = value; }
        }
        public string Tag
        {
            get { return _tag; }
            set { _tag = value; }
        }
        public string Desc
        {
            get { return _desc; }
            set { _desc = value; }
        }
        public DateTime RegTime
        {
            get { return _regTime; }
            set { _regTime = value; }
        }
        public DateTime EditTime
        {
            get { return _editTime; }
            set { _editTime = value; }
        }
        public User UserInfo
        {
            get { return _userInfo; }
            set { _userInfo = value; }
        }
        public Other() { }
        /// <summary>
        /// Sets only ID and Name; the import uses ID 0 here to mean "no existing record found".
        /// </summary>
        public Other(int id, string name)
        {
            ID = id;
            Name = name;
        }
        public override string ToString()
        {
            return Name;
        }
        /// <summary>
        /// Case-insensitive substring match on the decimal ID or the name, so "12" matches IDs 12,
        /// 112 and 120 alike.
        /// </summary>
        public bool Search(string text)
        {
            text = text.ToLower();
            return ID.ToString().ToLower().Contains(text)
                || Name.ToLower().Contains(text);
        }
        //获取列表
        public static List<Other> GetList()
        {
            return GetList("ID", true);
        }
        public static List<Other> GetList(string sort, bool asc)
        {
            return GetList(sort, asc, null);
        }
        public static List<Other> GetList(int? groupID)
        {
            return GetList("ID", true, groupID);
        }
        /// <summary>
        /// Builds the query text directly: with sort "Name", asc false and groupID 3 it becomes
        /// select * from Others where GroupID=3 order by [Name] desc, and a null groupID drops the
        /// where clause.
        /// </summary>
        public static List<Other> GetList(string sort, bool asc, int? groupID)
        {
            List<Other> list = new List<Other>();

            // Only letters, digits and underscores may reach the bracketed order-by column, so a
            // null or any other sort value, such as "Name desc", falls back to ID.
            if (sort == null || !System.Text.RegularExpressions.Regex.IsMatch(sort, "^[A-Za-z0-9_]+$"))
            {
                sort = "ID";
            }
            Utils.OpenConnection();
            OleDbDataReader rdr = new OleDbCommand("select * from Others"
                + (groupID == null ? "" : " where GroupID=" + groupID)
                + " order by [" + sort + "]" + (asc ? "" : " desc"), DbHelper.ServerConnection).ExecuteReader();
            // Each row is mapped by getInfo, so the result set must contain every column it reads.
            while (rdr.Read())
            {
                list.Add(getInfo(rdr));
            }
            DbHelper.ServerConnection.Close();
            return list;
        }
        //获取信息
        public static Other Get(int id)
        {
            // Stays null when no row has the ID, so callers must check for null.
            Other info = null;
            Utils.OpenConnection();
            OleDbDataReader rdr = new OleDbCommand("select * from Others where ID=" + id, DbHelper.ServerConnection).ExecuteReader();
            if (rdr.Read())
            {
                info = getInfo(rdr);
            }
            rdr.Close();
            DbHelper.ServerConnection.Close();
            return info;
        }
        //插入记录
        public static int Insert(Other item)
        {
            // Builds the same field list as the other writes and returns whatever
            // DbHelper.NextIdForField yields for it.
            return DbHelper.NextIdForField(getFields(item, false), "Others");
        }
        //插入部分信息
        public static void InsertPartial(Other item)
        {
            // The import calls this and UpdatePartial between its own open and close of the
            // connection.
            DbHelper.InsertRecord(getFields(item, false), "Others");
        }
        //更新记录
        public static int Update(Other item)
        {
            return DbHelper.UpdateRecordFields(getFields(item, true), "Others");
        }
        //更新部分信息
        public static void UpdatePartial(Other item)
        {
            // Sends the full field list with ID included, so every listed column is written, not
            // only changed ones.
            DbHelper.UpdateRecordFieldsNoClose(getFields(item, true), "Others");
        }
        //删除记录
        public static DeleteStates Delete(int id)
        {
            return Delete(id, true);
        }
        /// <summary>
        /// With check false the CanDelete step is skipped; state only becomes something other than
        /// OK if CanDelete returns it, and then no row is deleted.
        /// </summary>
        public static DeleteStates Delete(int id, bool check)
        {
            Utils.OpenConnection();
            DeleteStates state = DeleteStates.OK;
            if (check)
            {
                state = CanDelete(id);
            }
            if (state == DeleteStates.OK)
            {
                DbHelper.ExecuteCommand("delete from Others where ID=" + id);
            }
            DbHelper.ServerConnection.Close();
            return state;
        }
        //验证重复
        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed before the lookup, so " abc " and "abc" are compared as the same
            // value; a null name throws here.
            return DbHelper.ExistsRecord("Others", "Name", name.Trim(), "ID", id);
        }
        //获取信息 DataReader
        private static Other getInfo(OleDbDataReader rdr)
        {
            // The ID, GroupID and _UserID values are cast straight to int and the two times to
            // DateTime, so these columns must hold non-null values of those types; text columns
            // become empty strings when null.
            return new Other()
            {
                ID = (int)rdr["ID"],
                Name = rdr["Name"].ToString(),
                GroupInfo = new Group((int)rdr["GroupID"], rdr["_GroupName"].ToString()),
                Info1 = rdr["Info1"].ToString(),
                Info2 = rdr["Info2"].ToString(),
                Info3 = rdr["Info3"].ToString(),
                Info4 = rdr["Info4"].ToString(),
                Info5 = rdr["Info5"].ToString(),
                Info6 = rdr["Info6"].ToString(),
                Info7 = rdr["Info7"].ToString(),
                Info8 = rdr["Info8"].ToString(),
                Info9 = rdr["Info9"].ToString(),
                Tag = rdr["Tag"].ToString(),
                Desc = rdr["Desc"].ToString(),
                RegTime = (DateTime)rdr["RegTime"],
                EditTime = (DateTime)rdr["EditTime"],
                UserInfo = new User((int)rdr["_UserID"], "")
            };
        }
        //获取队列
        private static List<DBQueryField> getFields(Other item, bool update)
        {
            // GroupInfo and User.CurrentUser must be set before any write, since their IDs are
            // read unconditionally.
            return new List<DBQueryField>()
            {
                new DBQueryField("ID", item.ID, DBDataType.Integer),//ID
                new DBQueryField("Name", item.Name, DBDataType.String),//名称
                new DBQueryField("GroupID", item.GroupInfo.ID, DBDataType.Integer),//所属分组ID
                new DBQueryField("Info1", item.Info1, DBDataType.String),//信息一
                new DBQueryField("Info2", item.Info2, DBDataType.String),//信息二
                new DBQueryField("Info3", item.Info3, DBDataType.String),//信息三
                new DBQueryField("Info4", item.Info4, DBDataType.String),//信息四
                new DBQueryField("Info5", item.Info5, DBDataType.String),//信息五
                new DBQueryField("Info6", item.Info6, DBDataType.String),//信息六
                new DBQueryField("Info7", item.Info7, DBDataType.String),//信息七
                new DBQueryField("Info8", item.Info8, DBDataType.String),//信息八
                new DBQueryField("Info9", item.Info9, DBDataType.String),//信息九
                new DBQueryField("Tag", item.Tag, DBDataType.String),//Tag
                new DBQueryField("Desc", item.Desc, DBDataType.String),//备注
                new DBQueryField("EditTime", DateTime.Now, DBDataType.DateTime),//修改时间
                new DBQueryField("_UserID", User.CurrentUser.ID, DBDataType.Integer)//用户ID
            };
        }
        //是否可以删除
        public static DeleteStates CanDelete(int id)
        {
            // Returns OK for every id, so Delete with checking removes any record.
            return DeleteStates.OK;
        }
        /// <summary>
        /// Every column name here passes the GetList pattern, including _GroupName, which is sorted
        /// on as a column of the Others query.
        /// </summary>
        public static SortItem[] SortItems = new[]
        {
            new SortItem("RegTime", "按登记时间排序", false), 
            new SortItem("Name", "按名称倒序", true),
            new SortItem("_GroupName", "按分组名称倒序", true),
            new SortItem("Info1", "按信息1倒序", true),
            new SortItem("Info2", "按信息2倒序", true),
            new SortItem("Info3", "按信息3倒序", true),
            new SortItem("Info4", "按信息4倒序", true),
            new SortItem("Info5", "按信息5倒序", true),
            new SortItem("Info6", "按信息6倒序", true),
            new SortItem("Info7", "按信息7倒序", true),
            new SortItem("Info8", "按信息8倒序", true),
            new SortItem("Info9", "按信息9倒序", true),
            new SortItem("Desc", "按备注倒序", true)
        };
        #region Excel Import

        /// <summary>
        /// The two header rows hold the column titles and a hint line, and the twelve fields are
        /// added in the same order that ImportExcelRow reads row.Values, index 0 for name through
        /// 11 for description.
        /// </summary>
        public static void ImportExcel()
        {
            ValdaLor.Forms.ExcelData data = new ValdaLor.Forms.ExcelData(
                new[,]
                {
                    { "名称", "分组", "信息一", "信息二", "信息三", "信息四", "信息五", "信息六", "信息七", "信息八", "信息九", "备注" },
                    { "仅限字符", "仅限汉字", "", "", "", "", "", "", "", "", "", "" }
                }, ImportExcelRow);
            // Name and group are the two fields given false for the second argument, unlike the
            // nine info fields and the description.
            data.Fields.Add(new ValdaLor.Forms.ExcelField("名称", false, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("分组", false, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("信息一", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("信息二", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("信息三", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("信息四", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("信息五", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("信息六", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("信息七", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("信息八", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("信息九", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            data.Fields.Add(new ValdaLor.Forms.ExcelField("备注", true, "", null, ValdaLor.Forms.ExcelDataType.String, ""));
            // The dialog is modal, and ImportExcelRow is invoked through the ExcelData callback
            // rather than called here.
            ValdaLor.Forms.ExcelImportWizardForm frm = new ValdaLor.Forms.ExcelImportWizardForm(data);
            frm.ShowDialog();
        }
        /// <summary>
        /// Both lists are loaded once and kept in step with each insert, so rows later in the same
        /// import see records and groups created by earlier rows.
        /// </summary>
        private static bool ImportExcelRow(List<ValdaLor.Forms.ExcelRow> data, bool update)
        {
            var oldList = GetList();
            // The next ID is the largest existing one plus one, for example 8 when the IDs are 3
            // and 7, or 1 when the table is empty.
            int newID = oldList.Count == 0 ? 1 : oldList.Max(g => g.ID) + 1;
            var groupList = Group.GetList();
            int newGroupID = groupList.Count == 0 ? 1 : groupList.Max(g => g.ID) + 1;
            Utils.OpenConnection();
            // Rows not marked valid are skipped entirely and get no result.
            foreach (var row in data.Where(t => t.IsValid))
            {
                try
                {
                    string name = row.Values[0].ToString().Trim();
                    // Matching is exact and case-sensitive on the trimmed cell text; the info
                    // cells further down are not trimmed.
                    var old = oldList.Find(p => p.Name == name);
                    if (old == null)
                    {
                        old = new Other(0, "");
                    }
                    string groupName = row.Values[1].ToString().Trim();
                    var group = groupList.Find(g => g.Name == groupName);
                    if (group == null)
                    {
                        // A new group is typed as Other, stored, and cached so later rows naming
                        // it reuse the same ID.
                        group = new Group(newGroupID, groupName) { TypeInfo = new InfoType((int)InfoTypes.Other, "") };
                        Group.InsertPartial(group);
                        groupList.Add(group);
                        newGroupID++;
                    }
                    else if (group.TypeInfo.ID != (int)InfoTypes.Other)
                    {
                        row.AddResult = ValdaLor.Forms.AddDBResult.Fail;
                        row.Desc = "已经存在同名的网站分组。";
                        continue;
                    }
                    Other info = new Other(0, name) 
                    {
                        GroupInfo = new Group(group.ID, groupName) { TypeInfo = new InfoType((int)InfoTypes.Other, "") },
                        Info1 = row.Values[2].ToString(),
                        Info2 = row.Values[3].ToString(),
                        Info3 = row.Values[4].ToString(),
                        Info4 = row.Values[5].ToString(),
                        Info5 = row.Values[6].ToString(),
                        Info6 = row.Values[7].ToString(),
                        Info7 = row.Values[8].ToString(),
                        Info8 = row.Values[9].ToString(),
                        Info9 = row.Values[10].ToString(),
                        Desc = row.Values[11].ToString()
                    };
                    // A name already inserted earlier in this import is found in oldList, so a
                    // repeated name updates or is ignored rather than inserting twice.
                    if (old.ID == 0)
                    {
                        info.ID = newID;
                        InsertPartial(info);
                        oldList.Add(info);
                        newID++;
                        row.AddResult = ValdaLor.Forms.AddDBResult.Insert;
                    }
                    else if (update)
                    {
                        info.ID = old.ID;
                        UpdatePartial(info);
                        row.AddResult = ValdaLor.Forms.AddDBResult.Update;
                    }
                    else
                    {
                        // Existing records are left untouched when the wizard did not ask for
                        // updates.
                        row.AddResult = ValdaLor.Forms.AddDBResult.Ignored;
                    }
                }
                catch
                {
                    row.AddResult = ValdaLor.Forms.AddDBResult.Fail;
                    row.Desc = "插入数据库时异常。";
                }
            }
            DbHelper.ServerConnection.Close();
            // Returns true whatever the per-row outcomes; those are reported through each row's
            // AddResult and Desc.
            return true;
        }
        #endregion
    }
}
