/*
 * Maps the DESC_Text table to SecureText entries, each filed under a group of the Text type and
 * carrying content that passes through Security2.Crypto2 with the class Key on the way in and out.
 * Reads go through one join query, shared by the list and single-item lookups, and Get(reader)
 * turns each row into an object. Writes go through GetParameters, which builds the field list for
 * the DbHelper insert and update calls. The Excel import sets up the column wizard and hands rows
 * to AddDB, which keeps one connection open while it inserts or updates entries and creates
 * missing groups.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Text.RegularExpressions;

using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyPassword
{
    /// <summary>
    ///安全文本
    /// </summary>
    public class SecureText : IEntity
    {
        /// <summary>
        ///编号
        /// </summary>
        public int ID { get; set; }

        /// <summary>
        ///名称
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///分组信息
        /// </summary>
        public Group GroupInfo { get; set; }

        /// <summary>
        ///内容
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        ///标签
        /// </summary>
        public string Tag { get; set; }

        /// <summary>
        ///描述
        /// </summary>
        public string Desc { get; set; }

        /// <summary>
        ///注册时间
        /// </summary>
        public DateTime RegTime { get; set; }

        /// <summary>
        ///编辑时间
        /// </summary>
        public DateTime EditTime { get; set; }

        /// <summary>
        ///操作员信息
        /// </summary>
        public User UserInfo { get; set; }
        #region 构造函数

        /// <summary>
        ///构造函数
        /// </summary>
        public SecureText() { }

        /// <summary>
        ///构造函数
        /// </summary>
        public SecureText(int id, string name)
        {
            ID = id; Name = name;
        }
        #endregion

        #region 重写方法

        /// <summary>
        ///返回字符串
        /// </summary>
        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        ///获取列表
        /// </summary>
        public static List<SecureText> GetList()
        {
            // Defaults to all groups, ordered by ID ascending.
            return GetList("DESC_Text.ID", true);
        }

        /// <summary>
        ///获取列表
        /// </summary>
        public static List<SecureText> GetList(string sort, bool asc)
        {
            return GetList(sort, asc, null);
        }
        /// <summary>
        ///获取列表
        /// </summary>
        public static List<SecureText> GetList(Nullable<int> groupID)
        {
            // Passing null for groupID drops the group filter, so this overload and the
            // parameterless one differ only in filtering.
            return GetList("DESC_Text.ID", true, groupID);
        }

        /// <summary>
        ///获取列表
        /// </summary>
        public static List<SecureText> GetList(string sort, bool asc, Nullable<int> groupID)
        {
            List<SecureText> list = new List<SecureText>();
            // The sort text is pasted into the SQL, so only word characters, dots, brackets and
            // commas are accepted; "DESC_Text.Name" passes, while "Name; x" fails on the space and
            // semicolon and falls back to ordering by ID.
            if (string.IsNullOrEmpty(sort) || !Regex.IsMatch(sort, @"^[\w\.\[\],]+$")) { sort = "DESC_Text.ID"; }
            Utils.OpenConnection();
            try
            {
                // With sort "DESC_Text.Name", asc false and groupID 3, the query ends "and
                // DESC_Text.[Group]=3 order by DESC_Text.Name desc".
                OleDbDataReader reader = new OleDbCommand("select DESC_Text.*,Name2,Unit,DESC_Type.Name,DESC_Type.Tag,DESC_User.Name from (DESC_Text left join DESC_User on DESC_Text.User=DESC_User.ID),DESC_Group,DESC_Type where DESC_Text.[Group]=DESC_Group.ID and DESC_Group.Type=DESC_Type.ID" + (groupID.HasValue ? " and DESC_Text.[Group]=" + groupID.ToString() : "") + " order by " + sort + (asc ? "" : " desc"), DbHelper.ServerConnection).ExecuteReader();
                while (reader.Read())
                {
                    list.Add(Get(reader));
                }
                reader.Close();
            }
            finally
            {
                // The connection is closed even if the query or a row conversion throws; the
                // reader is only closed on success.
                DbHelper.ServerConnection.Close();
            }
            return list;
        }
        /// <summary>
        ///获取
        /// </summary>
        public static SecureText Get(int id)
        {
            // Stays null when no row has this ID, so callers must handle a null result.
            SecureText item = null;
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("select DESC_Text.*,Name2,Unit,DESC_Type.Name,DESC_Type.Tag,DESC_User.Name from (DESC_Text left join DESC_User on DESC_Text.User=DESC_User.ID),DESC_Group,DESC_Type where DESC_Text.[Group]=DESC_Group.ID and DESC_Group.Type=DESC_Type.ID and DESC_Text.ID=" + id.ToString(), DbHelper.ServerConnection).ExecuteReader();
            if (reader.Read())
            {
                item = Get(reader);
            }
            reader.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }
        static SecureText Get(OleDbDataReader r)
        {
            // Columns are read by position, indices 0 to 9 only, so this depends on the column
            // order of DESC_Text.* in the select; the user's name is left empty and the content is
            // decoded with Key.
            return new SecureText((int)r[0], r[1].ToString()) { GroupInfo = new Group((int)r[2], r[3].ToString()), Content = Security2.Crypto2.Decode(r[4].ToString(), Key), Tag = r[5].ToString(), Desc = r[6].ToString(), RegTime = (DateTime)r[7], EditTime = (DateTime)r[8], UserInfo = new User((int)r[9], "") };
        }

        /// <summary>
        ///插入
        /// </summary>
        public static int Insert(SecureText item)
        {
            return DbHelper.NextIdForField(GetParameters(item, false), "DESC_Text");
        }

        /// <summary>
        ///部分插入
        /// </summary>
        public static void InsertPartial(SecureText item)
        {
            DbHelper.InsertRecord(GetParameters(item, false), "DESC_Text");
        }

        /// <summary>
        ///更新
        /// </summary>
        public static int Update(SecureText item)
        {
            return DbHelper.UpdateRecordFields(GetParameters(item, true), "DESC_Text");
        }

        /// <summary>
        ///部分更新
        /// </summary>
        public static void UpdatePartial(SecureText item)
        {
            // The partial insert and update are the ones AddDB calls for each row inside its
            // single open connection.
            DbHelper.UpdateRecordFieldsNoClose(GetParameters(item, true), "DESC_Text");
        }

        /// <summary>
        ///删除
        /// </summary>
        public static DeleteStates Delete(int id)
        {
            return Delete(id, true);
        }

        /// <summary>
        ///删除
        /// </summary>
        public static DeleteStates Delete(int id, bool check)
        {
            Utils.OpenConnection();
            DeleteStates state = DeleteStates.OK;
            // Skipping the check deletes straight away; CanDelete currently returns OK for any id,
            // so both paths delete.
            if (check) { state = CanDelete(id); }
            if (state == DeleteStates.OK)
            {
                DbHelper.ExecuteCommand("delete from DESC_Text where ID=" + id.ToString());
            }
            // The state is returned either way, and nothing is deleted when it is not OK.
            DbHelper.ServerConnection.Close();
            return state;
        }

        /// <summary>
        ///检查重名
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed before the lookup, so leading or trailing spaces do not hide a
            // clash; name must not be null.
            return DbHelper.ExistsRecord("DESC_Text", "Name", name.Trim(), "ID", id);
        }
        static List<DBQueryField> GetParameters(SecureText item, bool edit)
        {
            // EditTime is always stamped with the current time and User with the logged-in user,
            // whatever the item holds; RegTime is never written, and the content is encoded with
            // Key before storage.
            return new List<DBQueryField>() { new DBQueryField("ID", item.ID, DBDataType.Integer), new DBQueryField("Name", item.Name, DBDataType.String), new DBQueryField("Group", item.GroupInfo.ID, DBDataType.Integer), new DBQueryField("Content", Security2.Crypto2.Encode(item.Content, Key), DBDataType.String), new DBQueryField("Tag", item.Tag, DBDataType.String), new DBQueryField("Desc", item.Desc, DBDataType.String), new DBQueryField("EditTime", DateTime.Now, DBDataType.DateTime), new DBQueryField("User", User.CurrentUser.ID, DBDataType.Integer) };
        }
        #endregion
        #region 统计

        /// <summary>
        ///能否删除
        /// </summary>
        public static DeleteStates CanDelete(int id)
        {
            return DeleteStates.OK;
        }
        #endregion
        #region 导入导出

        /// <summary>
        ///导入Excel
        /// </summary>
        public static void ImportExcel()
        {
            // AddDB is the callback the wizard runs on the parsed rows.
            ExcelData form = new ExcelData(new string[,] { { "名称", "非空;长度在50位;不可重复", "字符串", "" }, { "分组", "非空;长度在50位;不可重复", "分组名称", "" } }, AddDB);
            form.Fields.Add(new ExcelField("名称", false, "", null, ExcelDataType.String, ""));
            form.Fields.Add(new ExcelField("分组", false, "", null, ExcelDataType.String, ""));
            // Field order sets the row layout AddDB reads: Values[0] name, [1] group, [2] content,
            // [3] description.
            form.Fields.Add(new ExcelField("内容", true, "", null, ExcelDataType.String, ""));
            form.Fields.Add(new ExcelField("描述", true, "", null, ExcelDataType.String, ""));
            new ExcelImportWizardForm(form).ShowDialog();
        }
        static bool AddDB(List<ExcelRow> rows, bool update)
        {
            List<SecureText> textList = GetList();
            // New IDs follow the highest loaded ID: with IDs 1, 4 and 7 the first inserted row
            // gets 8, the next 9; an empty table starts at 1.
            int nextId = textList.Count == 0 ? 1 : textList.Max(g => g.ID) + 1;
            List<Group> groupList = Group.GetList();
            int nextGroupId = groupList.Count == 0 ? 1 : groupList.Max(g => g.ID) + 1;
            Utils.OpenConnection();
            // Rows the wizard marked invalid are skipped and keep no AddResult from here.
            foreach (ExcelRow item in rows.Where(t => t.IsValid))
            {
                try
                {
                    string name = item.Values[0].ToString().Trim();
                    // Rows are matched to entries by exact trimmed name, case included; a new
                    // entry is added to textList, so a repeat of its name later in the same file
                    // counts as existing.
                    SecureText existing = textList.Find(p => p.Name == name);
                    if (existing == null)
                    {
                        existing = new SecureText(0, "");
                    }
                    string groupName = item.Values[1].ToString().Trim();
                    Group group = groupList.Find(p => p.Name == groupName);
                    if (group == null)
                    {
                        // A group name not yet known is created with the Text type and added to
                        // groupList, so later rows with the same group name reuse it instead of
                        // inserting it again.
                        group = new Group(nextGroupId, groupName) { TypeInfo = new InfoType((int)InfoTypes.Text, "") };
                        Group.InsertPartial(group);
                        groupList.Add(group);
                        nextGroupId++;
                    }
                    else if (group.TypeInfo.ID != (int)InfoTypes.Text) { item.AddResult = AddDBResult.Fail; item.Desc = "已存在相同或相反的记录"; continue; }
                    // The entry only carries the group ID; the Text type set here is not written,
                    // since GetParameters stores only GroupInfo.ID.
                    SecureText text = new SecureText(0, name) { GroupInfo = new Group(group.ID, groupName) { TypeInfo = new InfoType((int)InfoTypes.Text, "") }, Content = item.Values[2].ToString(), Desc = item.Values[3].ToString() };
                    // New names are inserted; a known name is updated only when the update flag is
                    // set, otherwise the row is marked ignored.
                    if (existing.ID == 0)
                    {
                        text.ID = nextId;
                        InsertPartial(text);
                        textList.Add(text);
                        nextId++;
                        item.AddResult = AddDBResult.Insert;
                    }
                    else if (update)
                    {
                        text.ID = existing.ID;
                        UpdatePartial(text);
                        item.AddResult = AddDBResult.Update;
                    }
                    else { item.AddResult = AddDBResult.Ignored; }
                }
                catch { item.AddResult = AddDBResult.Fail; item.Desc = "在写入记录时出错"; }
            }
            DbHelper.ServerConnection.Close();
            // Returns true in every case; per-row outcomes are reported through AddResult and
            // Desc.
            return true;
        }
        #endregion
        /// <summary>
        /// Used by Get(reader) to decode and by GetParameters to encode the content, so stored
        /// content can only be read back with the same Key.
        /// </summary>
        static string Key = "<ENCRYPTION_KEY>";
        /// <summary>
        ///排序项
        /// </summary>
        public static SortItem[] SortItems = new SortItem[] { new SortItem("DESC_Text.ID", "编号", false), new SortItem("DESC_Text.Name", "名称", true), new SortItem("DESC_Text.RegTime", "注册时间", true), new SortItem("DESC_Text.EditTime", "更新时间", false), new SortItem("Name2", "分组", true) };
    }
}
