/*
 * Maps saved login entries between the VW_DBLOGIN view and DBLOGIN table and Login objects, and
 * imports them from a spreadsheet. Reads run OleDb readers over DbHelper.ServerConnection and turn
 * each row into an object in Format, which decrypts the stored password. Writes build a column
 * list in InitFields, which encrypts the password with the same static key, and hand that list to
 * DbHelper. Most data methods open the shared connection through Utils.OpenConnection and close it
 * themselves. The Partial methods do not open it, and ImportExcel calls them between its own open
 * and close.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Forms;

namespace EasyPassword
{
    public class Login : IEntity
    {
        /// <summary>
        /// Used both by InitFields to encrypt and by Format to decrypt, so stored passwords only
        /// come back as written while this value stays the same.
        /// </summary>
        private static string encryptionKey = "EasyPassword";

        private int iD;
        /// <summary>
        /// 编号
        /// </summary>
        public int ID
        {
            get { return iD; }
            set { iD = value; }
        }

        private string name;
        /// <summary>
        /// 名称
        /// </summary>
        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        private Group groupInfo;
        /// <summary>
        /// 分组信息
        /// </summary>
        public Group GroupInfo
        {
            get { return groupInfo; }
            set { groupInfo = value; }
        }

        private string url;
        /// <summary>
        /// 地址
        /// </summary>
        public string Url
        {
            get { return url; }
            set { url = value; }
        }

        private string username;
        /// <summary>
        /// 用户名
        /// </summary>
        public string Username
        {
            get { return username; }
            set { username = value; }
        }

        private string password;
        /// <summary>
        /// 密码
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }

        private string email;
        /// <summary>
        /// 电子邮箱
        /// </summary>
        public string Email
        {
            get { return email; }
            set { email = value; }
        }

        private string mobile;
        /// <summary>
        /// 电话号码
        /// </summary>
        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }

        private string tag;
        /// <summary>
        /// 标记
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }

        private string desc;
        /// <summary>
        /// 说明
        /// </summary>
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }

        /// <summary>
        /// Read from RGT_TIM in Format but never written by InitFields, so setting it has no effect
        /// on saves.
        /// </summary>
        private DateTime regTime;
        /// <summary>
        /// 注册时间
        /// </summary>
        public DateTime RegTime
        {
            get { return regTime; }
            set { regTime = value; }
        }

        /// <summary>
        /// InitFields writes DateTime.Now to EDT_TIM on every insert and update and ignores this
        /// property.
        /// </summary>
        private DateTime editTime;
        /// <summary>
        /// 编辑时间
        /// </summary>
        public DateTime EditTime
        {
            get { return editTime; }
            set { editTime = value; }
        }

        /// <summary>
        /// Format fills only the ID, with an empty name. Saves write User.CurrentUser.ID rather
        /// than this property.
        /// </summary>
        private User userInfo;
        /// <summary>
        /// 用户信息
        /// </summary>
        public User UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }

        public Login()
        { 
        }

        public Login(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }

        public static List<Login> GetList()
        {
            // Default ordering is by ID, ascending, with no group filter.
            return GetList("ID", true);
        }

        public static List<Login> GetList(string sort, bool asc)
        {
            return GetList(sort, asc, null);
        }

        public static List<Login> GetList(int? groupID)
        {
            // Filters by group and keeps the default ordering by ID, ascending.
            return GetList("ID", true, groupID);
        }

        public static List<Login> GetList(string sort, bool asc, int? groupID)
        {
            List<Login> items = new List<Login>();
            // Every non-word character is stripped before the name is placed in brackets. For
            // example, "GROUP_NAME desc" becomes "GROUP_NAMEdesc", and a null sort becomes an
            // empty name.
            sort = Regex.Replace(sort ?? "", @"[^\w]", "");
            Utils.OpenConnection();
            try
            {
                // For sort "NAME", asc false and groupID 3, the text is "select * from VW_DBLOGIN
                // where GROUP_ID=3 order by [NAME] desc". A null groupID drops the where clause.
                System.Data.OleDb.OleDbDataReader myReader = new System.Data.OleDb.OleDbCommand("select * from VW_DBLOGIN " + (groupID != null ? "where GROUP_ID=" + groupID : "") + " order by [" + sort + "]" + (asc ? "" : " desc"), DbHelper.ServerConnection).ExecuteReader();
                while (myReader.Read())
                {
                    items.Add(Format(myReader));
                }
                myReader.Close();
            }
            finally
            {
                // Runs even when the query or Format throws, so the shared connection is closed
                // before the exception leaves.
                DbHelper.ServerConnection.Close();
            }
            return items;
        }

        public static Login Get(int id)
        {
            // Stays null when no row has this id. Only the first matching row is read.
            Login item = null;
            Utils.OpenConnection();
            System.Data.OleDb.OleDbDataReader myReader = new System.Data.OleDb.OleDbCommand("select * from VW_DBLOGIN where ID=" + id, DbHelper.ServerConnection).ExecuteReader();
            if (myReader.Read())
            {
                item = Format(myReader);
            }
            myReader.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }

        public static int Insert(Login item)
        {
            // Sends every column, including item.ID, and returns whatever NextIdForField returns.
            List<DBQueryField> fields = InitFields(item, false);
            return DbHelper.NextIdForField(fields, "DBLOGIN");
        }

        public static void InsertPartial(Login item)
        {
            // Does not open the connection itself, so the caller must have opened it first, as
            // ImportExcel does.
            List<DBQueryField> fields = InitFields(item, false);
            DbHelper.InsertRecord(fields, "DBLOGIN");
        }

        public static int Update(Login item)
        {
            List<DBQueryField> fields = InitFields(item, true);
            return DbHelper.UpdateRecordFields(fields, "DBLOGIN");
        }

        public static void UpdatePartial(Login item)
        {
            List<DBQueryField> fields = InitFields(item, true);
            // Like InsertPartial, relies on a connection the caller has already opened.
            DbHelper.UpdateRecordFieldsNoClose(fields, "DBLOGIN");
        }

        public static DeleteStates Delete(int id)
        {
            return Delete(id, true);
        }

        public static DeleteStates Delete(int id, bool check)
        {
            Utils.OpenConnection();
            DeleteStates code = DeleteStates.OK;
            // CanDelete returns OK for every id, so the delete runs whether check is true or
            // false.
            if (check)
            {
                code = CanDelete(id);
            }
            if (code == DeleteStates.OK)
            {
                DbHelper.ExecuteCommand("delete from DBLOGIN where ID=" + id);
            }
            DbHelper.ServerConnection.Close();
            return code;
        }

        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed first, so a null name throws NullReferenceException before any
            // lookup.
            return DbHelper.ExistsRecord("DBLOGIN", "NAME", name.Trim(), "ID", id);
        }

        private static Login Format(System.Data.OleDb.OleDbDataReader Reader)
        {
            // The direct casts throw InvalidCastException if ID, GROUP_ID, USER_ID or either time
            // column holds DBNull. The other columns go through ToString instead.
            return new Login((int)Reader["ID"], Reader["NAME"].ToString())
            {
                GroupInfo = new Group((int)Reader["GROUP_ID"], Reader["GROUP_NAME"].ToString()),
                Url = Reader["URL"].ToString(),
                Username = Reader["USERNAME"].ToString(),
                Password = Security2.Crypto2.AESDecrypt(Reader["PASSWORD"].ToString(), encryptionKey),
                Email = Reader["EMAIL"].ToString(),
                Mobile = Reader["MOBILE"].ToString(),
                Tag = Reader["TAG"].ToString(),
                Desc = Reader["DESC"].ToString(),
                RegTime = (DateTime)Reader["RGT_TIM"],
                EditTime = (DateTime)Reader["EDT_TIM"],
                UserInfo = new User((int)Reader["USER_ID"], ""),
            };
        }

        private static List<DBQueryField> InitFields(Login item, bool isUpdate)
        {
            // GroupInfo must be set and User.CurrentUser must be available, or building the list
            // throws. The result is the same whether isUpdate is true or false.
            return new List<DBQueryField>()
            { 
                new DBQueryField("ID", item.ID, DBDataType.Integer),   //编号
                new DBQueryField("NAME", item.Name, DBDataType.String),   //名称
                new DBQueryField("GROUP_ID", item.GroupInfo.ID, DBDataType.Integer),   //分组编号
                new DBQueryField("URL", item.Url, DBDataType.String),   //地址
                new DBQueryField("USERNAME", item.Username, DBDataType.String),   //用户名
                new DBQueryField("PASSWORD", Security2.Crypto2.AESEncrypt(item.Password, encryptionKey), DBDataType.String),   //密码
                new DBQueryField("EMAIL", item.Email, DBDataType.String),   //电子邮箱
                new DBQueryField("MOBILE", item.Mobile, DBDataType.String),   //电话号码
                new DBQueryField("TAG", item.Tag, DBDataType.String),   //标记
                new DBQueryField("DESC", item.Desc, DBDataType.String),   //说明
                new DBQueryField("EDT_TIM", DateTime.Now, DBDataType.DateTime),   //编辑时间
                new DBQueryField("USER_ID", User.CurrentUser.ID, DBDataType.Integer),   //用户编号
            };
        }

        public static DeleteStates CanDelete(int id)
        {
            // Has no blocking rule: every id is reported as deletable.
            return DeleteStates.OK;
        }

        public static void ImportExcel()
        {
            // The template holds a header row and a sample row. Its column order matches the
            // row.Values indexes 0 to 7 read below.
            ExcelData data = new ExcelData(new string[,]
            {
                { "名称", "分类", "地址", "用户名", "密码", "电子邮箱", "电话号码", "说明" },
                { "示例名称", "示例分类", "示例地址", "", "", "", "", "" },
            }, delegate(List<ExcelRow> rows, bool edit)
            {
                List<Login> items = GetList();
                // The next IDs are the current maximum plus one. For example, existing IDs 3 and 7
                // give 8, and an empty table gives 1.
                int nextId = items.Count == 0 ? 1 : items.Max(g => g.ID) + 1;
                List<Group> groups = Group.GetList();
                int nextGroupId = groups.Count == 0 ? 1 : groups.Max(g => g.ID) + 1;
                // A single connection is opened for the whole loop, so the Partial saves below can
                // run on it.
                Utils.OpenConnection();
                // Rows that are not valid are skipped, and their AddResult is left unchanged.
                foreach (ExcelRow row in rows.Where(t => t.IsValid))
                {
                    try
                    {
                        string name = row.Values[0].ToString().Trim();
                        // Matching uses the exact, case-sensitive trimmed name. Logins added
                        // earlier in this import are in items, so a name repeated in the sheet
                        // takes the update or ignore path.
                        Login item = items.Find(p => p.Name == name);
                        if (item == null)
                        {
                            item = new Login(0, "");
                        }
                        string groupName = row.Values[1].ToString().Trim();
                        Group group = groups.Find(g => g.Name == groupName);
                        if (group == null)
                        {
                            // A missing group is created as a Login-type group and added to the
                            // list, so later rows with the same name reuse it and do not insert it
                            // again.
                            group = new Group(nextGroupId, groupName) { TypeInfo = new InfoType((int)InfoTypes.Login, "") };
                            Group.InsertPartial(group);
                            groups.Add(group);
                            nextGroupId++;
                        }
                        else if (group.TypeInfo.ID != (int)InfoTypes.Login)
                        {
                            // The name matches an existing group of another type, so the row fails
                            // with a message and nothing is saved for it.
                            row.AddResult = AddDBResult.Fail;
                            row.Desc = "分类类型不匹配";
                            continue;
                        }
                        // Only the name is trimmed. The other cells are stored as read, and Tag is
                        // left unset.
                        Login imported = new Login(0, name)
                        {
                            GroupInfo = new Group(group.ID, groupName) { TypeInfo = new InfoType((int)InfoTypes.Login, "") },
                            Url = row.Values[2].ToString(),
                            Username = row.Values[3].ToString(),
                            Password = row.Values[4].ToString(),
                            Email = row.Values[5].ToString(),
                            Mobile = row.Values[6].ToString(),
                            Desc = row.Values[7].ToString(),
                        };
                        // An ID of 0 means no existing login matched, because the placeholder was
                        // built as Login(0, "").
                        if (item.ID == 0)
                        {
                            // nextId is advanced only after InsertPartial succeeds, so a failed
                            // insert does not use up an ID.
                            imported.ID = nextId;
                            InsertPartial(imported);
                            items.Add(imported);
                            nextId++;
                            row.AddResult = AddDBResult.Insert;
                        }
                        else if (edit)
                        {
                            // Keeps the matched login's ID, so the existing row is the one
                            // rewritten.
                            imported.ID = item.ID;
                            UpdatePartial(imported);
                            row.AddResult = AddDBResult.Update;
                        }
                        else
                        {
                            row.AddResult = AddDBResult.Ignored;
                        }
                    }
                    catch
                    {
                        // Any exception while handling the row marks only that row as failed, and
                        // the loop goes on with the next row.
                        row.AddResult = AddDBResult.Fail;
                        row.Desc = "保存失败";
                    }
                }
                DbHelper.ServerConnection.Close();
                // The callback returns true whatever each row's result was. Per-row outcomes are
                // carried only in AddResult and Desc.
                return true;
            });
            // The field definitions follow the same order as the template header. The first two
            // pass false where the rest pass true.
            data.Fields.Add(new ExcelField("名称", false, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField("分类", false, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField("地址", true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField("用户名", true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField("密码", true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField("电子邮箱", true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField("电话号码", true, "", null, ExcelDataType.String, ""));
            data.Fields.Add(new ExcelField("说明", true, "", null, ExcelDataType.String, ""));
            ExcelImportWizardForm dlgImport = new ExcelImportWizardForm(data);
            dlgImport.ShowDialog();
        }

        /// <summary>
        /// Each key is a view column containing only word characters, so the sanitizing in GetList
        /// leaves it unchanged when it is used as the sort.
        /// </summary>
        public static SortItem[] SortItems = new SortItem[] 
        { 
            new SortItem("RGT_TIM", "注册时间", false),   //注册时间
            new SortItem("NAME", "名称", true),   //名称
            new SortItem("GROUP_NAME", "分类", true),   //分类
            new SortItem("URL", "地址", true),   //地址
            new SortItem("USERNAME", "用户名", true),   //用户名
            new SortItem("PASSWORD", "密码", false),   //密码
            new SortItem("EMAIL", "电子邮箱", true),   //电子邮箱
            new SortItem("MOBILE", "电话号码", true),   //电话号码
            new SortItem("DESC", "说明", true),   //说明
        }; 
    }
}
