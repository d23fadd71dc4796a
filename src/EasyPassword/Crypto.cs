/*
 * Holds one stored record of account details and wallet values, and moves it between this object
 * and the item table, which is joined to group_tb for the group name. Reads go through GetList or
 * Get, and both turn each result row into an object with GetEntity. Writes build one field list in
 * SetParameters and hand it to a DbHelper insert or update. The password, 2FA and phrases values
 * are encrypted with KEY on the way in and decrypted with the same KEY on the way out, so they are
 * plain text only in memory. ImportExcel opens a wizard whose callback, ExcelImportData, creates
 * missing groups and then inserts, updates or skips one item per sheet row.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Code;
using System.Linq;
using ValdaLor.Forms;
using ValdaLor.Classes;
using DataAccess;

namespace EasyPassword
{
    /// <summary>
    /// 客户资料类
    /// </summary>
    public class Crypto : IEntity
    {
        /// <summary>
        /// The one key given both to Encrypt in SetParameters and to Decrypt in GetEntity for
        /// i_password, i_twofa and i_phrases. Changing it means values stored under the old key no
        /// longer decrypt to the text that was saved.
        /// </summary>
        private static string KEY = "<encryption-key>";
        /// <summary>
        /// 排序列表
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]{
            new SortItem("i.i_id", "i.i_id Desc", false),
            new SortItem("i.i_name", "i.i_name Desc", true),
            new SortItem("i.g_id", "i.g_id Desc", true),
            new SortItem("i.i_username", "i.i_username Desc", true),
            new SortItem("i.i_password", "i.i_password Desc", false),
            new SortItem("i.i_email", "i.i_email Desc", true),
            new SortItem("i.i_mobile", "i.i_mobile Desc", true),
            new SortItem("i.i_site", "i.i_site Desc", false),
            new SortItem("i.i_twofa", "i.i_twofa Desc", false),
            new SortItem("i.i_phrases", "i.i_phrases Desc", false),
            new SortItem("i.i_usdt", "i.i_usdt Desc", true),
            new SortItem("i.i_btc", "i.i_btc Desc",  false),
            new SortItem("i.i_bnb", "i.i_bnb Desc", false),
            new SortItem("i.i_eth", "i.i_eth Desc", false),
            new SortItem("i.i_tron", "i.i_tron Desc", false),
            new SortItem("i.i_usdc", "i.i_usdc Desc", false),
            new SortItem("i.i_dai", "i.i_dai Desc", false),
            new SortItem("i.reg_time", "i.reg_time Desc", true)
        };
        /// <summary>
        /// 编号
        /// </summary>
        private int id;
        /// <summary>
        /// Maps to i_id. ExcelImportData treats 0 as the mark of an item that is not stored yet.
        /// </summary>
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        /// <summary>
        /// 资料名称
        /// </summary>
        private string name;
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        /// <summary>
        /// 分组
        /// </summary>
        private Group group;
        /// <summary>
        /// SetParameters reads GroupInfo.ID, so this must be set before any insert or update.
        /// GetEntity builds it from g_id and g_name.
        /// </summary>
        public Group GroupInfo
        {
            get { return group; }
            set { group = value; }
        }
        /// <summary>
        /// 用户名
        /// </summary>
        private string username;
        public string Username
        {
            get { return username; }
            set { username = value; }
        }
        /// <summary>
        /// 密码
        /// </summary>
        private string password;
        /// <summary>
        /// Plain text while in memory. It is encrypted only inside SetParameters and decrypted in
        /// GetEntity.
        /// </summary>
        public string Password
        {
            get { return password; }
            set { password = value; }
        }
        /// <summary>
        /// 邮箱
        /// </summary>
        private string email;
        public string Email
        {
            get { return email; }
            set { email = value; }
        }
        /// <summary>
        /// 手机
        /// </summary>
        private string mobile;
        public string Mobile
        {
            get { return mobile; }
            set { mobile = value; }
        }
        /// <summary>
        /// 网站
        /// </summary>
        private string site;
        public string Site
        {
            get { return site; }
            set { site = value; }
        }
        /// <summary>
        /// 双重验证
        /// </summary>
        private string twofa;
        public string TwoFA
        {
            get { return twofa; }
            set { twofa = value; }
        }
        /// <summary>
        /// 助记词
        /// </summary>
        private string phrases;
        public string Phrases
        {
            get { return phrases; }
            set { phrases = value; }
        }
        /// <summary>
        /// USDT
        /// </summary>
        private string usdt;
        public string USDT
        {
            get { return usdt; }
            set { usdt = value; }
        }
        /// <summary>
        /// BNB
        /// </summary>
        private string bnb;
        public string BNB
        {
            get { return bnb; }
            set { bnb = value; }
        }
        /// <summary>
        /// BTC
        /// </summary>
        private string btc;
        public string BTC
        {
            get { return btc; }
            set { btc = value; }
        }
        /// <summary>
        /// ETH
        /// </summary>
        private string eth;
        public string ETH
        {
            get { return eth; }
            set { eth = value; }
        }
        /// <summary>
        /// Tron
        /// </summary>
        private string tron;
        public string Tron
        {
            get { return tron; }
            set { tron = value; }
        }
        /// <summary>
        /// USDC
        /// </summary>
        private string usdc;
        public string USDC
        {
            get { return usdc; }
            set { usdc = value; }
        }
        /// <summary>
        /// Dai
        /// </summary>
        private string dai;
        public string Dai
        {
            get { return dai; }
            set { dai = value; }
        }
        /// <summary>
        /// 标签
        /// </summary>
        private string tag;
        /// <summary>
        /// ExcelImportData never sets Tag, so an imported item passes its default null on to
        /// SetParameters.
        /// </summary>
        public string Tag
        {
            get { return tag; }
            set { tag = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        private string desc;
        public string Desc
        {
            get { return desc; }
            set { desc = value; }
        }
        /// <summary>
        /// 启用
        /// </summary>
        private bool status;
        public bool Status
        {
            get { return status; }
            set { status = value; }
        }
        /// <summary>
        /// 登记时间
        /// </summary>
        private DateTime reg_time;
        /// <summary>
        /// Filled only by GetEntity. Writes ignore this property and stamp their own time.
        /// </summary>
        public DateTime RegTime
        {
            get { return reg_time; }
            set { reg_time = value; }
        }
        /// <summary>
        /// 修改时间
        /// </summary>
        private DateTime edit_time;
        public DateTime EditTime
        {
            get { return edit_time; }
            set { edit_time = value; }
        }
        /// <summary>
        /// 登记人
        /// </summary>
        private User userInfo;
        /// <summary>
        /// GetEntity fills this with only the id from user_id and an empty name. Writes send
        /// User.CurrentUser.ID and ignore this property.
        /// </summary>
        public User UserInfo
        {
            get { return userInfo; }
            set { userInfo = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public Crypto()
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        public Crypto(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }
        /// <summary>
        /// 取得资料名称
        /// </summary>
        public override string ToString()
        {
            // An item made by the parameterless constructor has no name set, so this returns null.
            return this.Name;
        }
        /// <summary>
        /// 取得数据列表
        /// </summary>
        public static List<Crypto> GetList()
        {
            // All groups, ascending by i_id.
            return GetList("i.i_id", true);
        }
        /// <summary>
        /// 取得数据列表
        /// </summary>
        /// <param name="sort">排序的字段</param>
        /// <param name="asc">是否顺序</param>
        public static List<Crypto> GetList(string sort, bool asc) 
        {
            return GetList(sort, asc, null);
        }
        /// <summary>
        /// 取得数据列表
        /// </summary>
        /// <param name="groupID">分组编号</param>
        public static List<Crypto> GetList(int? groupID)
        {
            // For example, GetList(3) adds "Where i.g_id=3" and orders ascending by i.i_id.
            return GetList("i.i_id", true, groupID);
        }
        /// <summary>
        /// 取得数据列表
        /// </summary>
        /// <param name="sort">排序的字段</param>
        /// <param name="asc">是否顺序</param>
        /// <param name="groupID">分组编号</param>
        public static List<Crypto> GetList(string sort, bool asc, int? groupID)
        {
            List<Crypto> list = new List<Crypto>();
            Utils.OpenConnection();
            // The Left Join brings in g_name for GetEntity. sort is appended as-is after Order By, so
            // it must be a column expression such as the SortItems entries; asc false adds Desc.
            try
            {
                // For example, GetList("i.i_name", false, null) has no Where part and ends in
                // "Order By i.i_name Desc". Passing a groupID of 5 inserts "Where i.g_id=5" before
                // Order By.
                OleDbDataReader dr = new OleDbCommand("Select * From item i Left Join group_tb g On g.g_id = i.g_id " + (groupID.HasValue ? "Where i.g_id=" + groupID : "") + " Order By " + sort + (asc ? "" : " Desc"), DbHelper.ServerConnection).ExecuteReader();
                while (dr.Read())
                {
                    // Rows are mapped one at a time, so an exception in GetEntity stops the loop
                    // and goes to the finally.
                    list.Add(GetEntity(dr));
                }
                dr.Close();
            }
            finally
            {
                // Runs on success or on a thrown exception, so the shared connection is closed
                // once reading ends either way.
                DbHelper.ServerConnection.Close();
            }
            // An empty list when no rows match.
            return list;
        }
        /// <summary>
        /// 取得数据
        /// </summary>
        /// <param name="id">编号</param>
        public static Crypto Get(int id)
        {
            Crypto item = null;
            Utils.OpenConnection();
            // The same group join as GetList, so GetEntity finds g_name here too.
            OleDbDataReader dr = new OleDbCommand("Select * From item i Left Join group_tb g On g.g_id = i.g_id Where i.i_id=" + id, DbHelper.ServerConnection).ExecuteReader();
            // Only the first row is read. When no row has this id, item stays null and null is
            // returned.
            if (dr.Read())
            {
                item = GetEntity(dr);
            }
            dr.Close();
            DbHelper.ServerConnection.Close();
            return item;
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="item">数据资料</param>
        public static int Insert(Crypto item)
        {
            // The list has reg_time, because edit is false. The returned int is whatever
            // NextIdForField yields.
            return DbHelper.NextIdForField(SetParameters(item, false), "item");
        }
        /// <summary>
        /// 插入数据
        /// </summary>
        /// <param name="item">数据资料</param>
        public static void InsertPartial(Crypto item)
        {
            // Used by ExcelImportData, which sets i_id itself before calling and opens the
            // connection around its loop.
            DbHelper.InsertRecord(SetParameters(item, false), "item");
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="item">数据资料</param>
        public static int Update(Crypto item)
        {
            // edit is true, so edit_time is stamped instead of reg_time. The count or id returned
            // comes from UpdateRecordFields.
            return DbHelper.UpdateRecordFields(SetParameters(item, true), "item");
        }
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="item">数据资料</param>
        public static void UpdatePartial(Crypto item)
        {
            // Used by the update branch of ExcelImportData's loop.
            DbHelper.UpdateRecordFieldsNoClose(SetParameters(item, true), "item");
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id">编号</param>
        public static DeleteStates Delete(int id)
        {
            // Always runs CanDelete before deleting.
            return Delete(id, true);
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="check">删除前，是否检查数据可删除性</param>
        public static DeleteStates Delete(int id, bool check)
        {
            Utils.OpenConnection();

            DeleteStates states = DeleteStates.OK;
            if(check)
            {
                // As shown, CanDelete returns OK for every id, so this branch never blocks the
                // delete.
                states = CanDelete(id);
            }
            // Any state other than OK skips the Delete and is returned unchanged to the caller.
            if (states == DeleteStates.OK)
            {
                // Removes only the item row. Its group row stays.
                DbHelper.ExecuteCommand("Delete From item Where i_id=" + id);
            }

            // Closed on both paths, whether or not the delete ran.
            DbHelper.ServerConnection.Close();
            return states;
        }
        /// <summary>
        /// 检查重复
        /// </summary>
        /// <param name="id">编号</param>
        /// <param name="name">名称</param>
        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed, so " Mail " is compared as "Mail". A null name throws a
            // NullReferenceException from Trim before any query runs.
            return DbHelper.ExistsRecord("item", "i_name", name.Trim(), "i_id", id);
        }

        /// <summary>
        /// 读取数据
        /// <param name="dr">数据读取接口</param>
        /// </summary>
        private static Crypto GetEntity(OleDbDataReader dr)
        {
            // Every item row needs a matching group row: with the Left Join, a missing group gives
            // a DBNull g_id, and the cast to int throws. The three secret columns are decrypted
            // here and so are never exposed in their stored form.
            return new Crypto((int)dr["i_id"], dr["i_name"].ToString())
            {
                GroupInfo = new Group((int)dr["g_id"], dr["g_name"].ToString()),
                Username = dr["i_username"].ToString(),
                Password = UiHelpers.ComboBoxHelper.Decrypt(dr["i_password"].ToString(), KEY),
                Email = dr["i_email"].ToString(),
                Mobile = dr["i_mobile"].ToString(),
                Site = dr["i_site"].ToString(),
                TwoFA = UiHelpers.ComboBoxHelper.Decrypt(dr["i_twofa"].ToString(), KEY),
                Phrases = UiHelpers.ComboBoxHelper.Decrypt(dr["i_phrases"].ToString(), KEY),
                USDT = dr["i_usdt"].ToString(),
                BTC = dr["i_btc"].ToString(),
                BNB = dr["i_bnb"].ToString(),
                ETH = dr["i_eth"].ToString(),
                Tron = dr["i_tron"].ToString(),
                USDC = dr["i_usdc"].ToString(),
                Dai = dr["i_dai"].ToString(),
                Tag = dr["i_tag"].ToString(),
                Desc = dr["i_desc"].ToString(),
                RegTime = (DateTime)dr["reg_time"],
                EditTime = (DateTime)dr["edit_time"],
                UserInfo = new User((int)dr["user_id"], "")
            };
        }
        /// <summary>
        /// 取得参数对象集合
        /// </summary>
        /// <param name="c">数据资料</param>
        /// <param name="edit">是否编辑</param>
        private static List<DBQueryField> SetParameters(Crypto c, bool edit)
        {
            // The same parameter list serves both insert and update: an insert stamps reg_time and
            // an update edit_time with the current time; user_id is the current user for both.
            return new List<DBQueryField>(){
                    new DBQueryField("i_id", c.ID, DBDataType.Integer),
                    new DBQueryField("i_name", c.Name, DBDataType.String),
                    new DBQueryField("g_id", c.GroupInfo.ID, DBDataType.Integer),
                    new DBQueryField("i_username", c.Username, DBDataType.String),
                    new DBQueryField("i_password", UiHelpers.ComboBoxHelper.Encrypt(c.Password, KEY), DBDataType.String),
                    new DBQueryField("i_email", c.Email, DBDataType.String),
                    new DBQueryField("i_mobile", c.Mobile, DBDataType.String),
                    new DBQueryField("i_site", c.Site, DBDataType.String),
                    new DBQueryField("i_twofa", UiHelpers.ComboBoxHelper.Encrypt(c.TwoFA, KEY), DBDataType.String),
                    new DBQueryField("i_phrases", UiHelpers.ComboBoxHelper.Encrypt(c.Phrases, KEY), DBDataType.String),
                    new DBQueryField("i_usdt", c.USDT, DBDataType.String),
                    new DBQueryField("i_btc", c.BTC, DBDataType.String),
                    new DBQueryField("i_bnb", c.BNB, DBDataType.String),
                    new DBQueryField("i_eth", c.ETH, DBDataType.String),
                    new DBQueryField("i_tron", c.Tron, DBDataType.String),
                    new DBQueryField("i_usdc", c.USDC, DBDataType.String),
                    new DBQueryField("i_dai", c.Dai, DBDataType.String),
                    new DBQueryField("i_tag", c.Tag, DBDataType.String),
                    new DBQueryField("i_desc", c.Desc, DBDataType.String),
                    new DBQueryField(edit ? "edit_time" : "reg_time", DateTime.Now, DBDataType.DateTime),
                    new DBQueryField("user_id", User.CurrentUser.ID, DBDataType.Integer)
                };
        }

        /// <summary>
        /// 资料可删除性
        /// </summary>
        /// <param name="id">资料编号</param>
        public static DeleteStates CanDelete(int id)
        {
            // Returns OK for every id, so Delete never refuses.
            return DeleteStates.OK;
        }
        #region Excel导入

        /// <summary>
        /// Excel导入数据
        /// </summary>
        public static void ImportExcel()
        {
            // The array has three rows of 17 entries. The first holds the column headings, with 必填
            // marking required and 可留空 marking optional, and the next two hold sample values.
            // ExcelImportData is passed as the handler that the wizard calls with the parsed rows.
            ExcelImportWizardForm excelwiz = new ExcelImportWizardForm(new ExcelData(new string[,]{ 
                {"分组名称(必填)", "资料名称(必填)", "用户名(可留空)", "密码(可留空)", "邮箱(可留空)", "手机号码(可留空)", "网站(可留空)", "2FA键码(可留空)", "恢复代码(可留空)", "USDT(可留空)", "BTC(可留空)", "BNB(可留空)", "ETH(可留空)", "TRON(可留空)", "USDC(可留空)", "DAI(可留空)", "备注(可留空)" },
                {"基本资料", "邮箱账户", "service@vault.example", "*******", "xxx@qq.com", "188******", "https://www.vault.example", "KXAUMM4*****", "Hkas-3cf3-Zb12", "0", "", "", "", "", "", "", "邮箱账户"},
                {"基本资料", "保险金", "线下交易", "", "xxx@qq.com", "188******", "https://fund.example", "", "", "0", "", "", "", "", "", "", ""}}, 
                ExcelImportData)
                {
                    // The 17 fields follow the same order as the Values indexes 0 to 16 that
                    // ExcelImportData reads. The second argument is false only for the two columns
                    // marked 必填 in the headings, the group name and the item name.
                    Fields = {
                        new ExcelField("分组名称", false, "", null, ExcelDataType.String, ""),
                        new ExcelField("资料名称", false, "", null, ExcelDataType.String, ""),
                        new ExcelField("用户名", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("密码", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("邮箱", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("手机", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("网站", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("2FA鍵碼", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("復原碼", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("USDT", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("BTC", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("BNB", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("Eth", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("Tron", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("USDC", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("Dai", true, "", null, ExcelDataType.String, ""),
                        new ExcelField("备注", true, "", null, ExcelDataType.String, "")
                    }
                });
            // A modal dialog: this call returns only after the wizard window closes.
            excelwiz.ShowDialog();
        }
        /// <summary>
        /// 处理数据
        /// </summary>
        /// <param name="rows">行集合</param>
        /// <param name="isUpdate">修改已存在数据，如果否，则忽略已存在的数据校验</param>
        private static bool ExcelImportData(List<ExcelRow> rows, bool isUpdate)
        {
            // The in-memory list is kept up to date during the loop, so a name repeated further
            // down the sheet finds the item added earlier.
            List<Crypto> list = GetList();
            // The next id is the maximum plus one. For example, stored ids 3 and 7 give 8, and an
            // empty table gives 1.
            int itemID = list.Count == 0 ? 1 : list.Max(c => c.ID) + 1;
            List<Group> groupList = Group.GetList();
            // Group ids are worked out the same way, so each new group gets the next free number
            // without a database round trip.
            int groupID = groupList.Count == 0 ? 1 : groupList.Max(g => g.ID) + 1;
            // Opened after GetList and Group.GetList, because each of them closes the shared
            // connection when it finishes. It is closed once after the loop.
            Utils.OpenConnection();

            // Rows not marked valid are skipped and keep whatever result they already had.
            foreach (ExcelRow row in rows.Where(t => t.IsValid))
            {
                try
                {
                    // Column 1 is the item name, trimmed. The match below is an exact,
                    // case-sensitive comparison on Name.
                    string itemName = row.Values[1].ToString().Trim();
                    Crypto existing = list.Find(p => p.Name == itemName);
                    if (existing == null)
                    {
                        existing = new Crypto(0, "");
                    }

                    string groupName = row.Values[0].ToString().Trim();
                    // Group names are trimmed and matched exactly. New groups are added to
                    // groupList so later rows reuse them.
                    var group = groupList.Find(g => g.Name == groupName);
                    if (group == null)
                    {
                        // A missing group is created as a Crypto-type group with the next computed
                        // id.
                        group = new Group(groupID, groupName)
                        {
                            TypeInfo = new InfoType((int)InfoTypes.Crypto, "")
                        };
                        Group.InsertPartial(group);
                        groupList.Add(group);
                        groupID++;
                    }
                    else if (group.TypeInfo.ID != (int)InfoTypes.Crypto)
                    {
                        // A group that already exists under the same name but has another InfoType
                        // rejects the row, and no item is written.
                        row.AddResult = AddDBResult.Fail;
                        row.Desc = "分组的类型不同";
                        continue;
                    }
                    // Only the item and group names are trimmed. Other cells are copied as they
                    // are, empty cells included. Secrets stay plain text until SetParameters
                    // encrypts them.
                    var item = new Crypto(0, itemName)
                    {
                        GroupInfo = new Group(group.ID, groupName)
                        {
                            TypeInfo = new InfoType((int)InfoTypes.Crypto, "")
                        },
                        Username = row.Values[2].ToString(),
                        Password = row.Values[3].ToString(),
                        Email = row.Values[4].ToString(),
                        Mobile = row.Values[5].ToString(),
                        Site = row.Values[6].ToString(),
                        TwoFA = row.Values[7].ToString(),
                        Phrases = row.Values[8].ToString(),
                        USDT = row.Values[9].ToString(),
                        BTC = row.Values[10].ToString(),
                        BNB = row.Values[11].ToString(),
                        ETH = row.Values[12].ToString(),
                        Tron = row.Values[13].ToString(),
                        USDC = row.Values[14].ToString(),
                        Dai = row.Values[15].ToString(),
                        Desc = row.Values[16].ToString()
                    };
                    // ID 0 means no item has this name: insert it. Otherwise update when isUpdate
                    // is true, or leave it ignored.
                    if (existing.ID == 0)
                    {//新增
                        item.ID = itemID;
                        InsertPartial(item);
                        list.Add(item);
                        // Advanced only after a successful insert, so a failed row does not use up
                        // an id.
                        itemID++;
                        row.AddResult = AddDBResult.Insert;
                    }
                    else if (isUpdate)
                    {//修改
                        // Keeps the stored id but overwrites every written column with this row's
                        // values, so an empty cell clears the stored value.
                        item.ID = existing.ID;
                        Crypto.UpdatePartial(item);
                        row.AddResult = AddDBResult.Update;
                    }
                    else
                    {//忽略
                        row.AddResult = AddDBResult.Ignored;
                    }
                }
                catch
                {
                    // Any exception marks just this row as failed and the loop moves on. A group
                    // created for this row before the failure stays stored.
                    row.AddResult = AddDBResult.Fail;
                    row.Desc = "未知";
                }
            }
            DbHelper.ServerConnection.Close();
            // Returns true whatever the per-row results; each row's outcome is recorded in its
            // AddResult.
            return true;
        }
        #endregion
    }
}
