using DataAccess;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Forms;
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Linq;
using System.Windows.Forms;

namespace EasyPassword
{
    /// <summary>
    /// حساب‌های کاربری
    /// </summary>
    public class Account : IEntity
    {
        #region ■ Properties ■
        /// <summary>
        /// کد
        /// </summary>
        public int ID { get; set; }
        /// <summary>
        /// نام
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// گروه
        /// </summary>
        public Group GroupInfo { get; set; }   
        /// <summary>
        /// صاحب حساب
        /// </summary>
        public string Owner { get; set; }
        /// <summary>
        /// بانک صادر کننده
        /// </summary>
        public string BankName { get; set; }
        /// <summary>
        /// شماره حساب
        /// </summary>
        public string BankNumber { get; set; }
        /// <summary>
        /// شماره کارت
        /// </summary>
        public string BankCard { get; set; }
        /// <summary>
        /// شماره شبا
        /// </summary>
        public string BankShaba { get; set; }
        /// <summary>
        /// رمز کارت 1
        /// </summary>
        public string CardPass1 { get; set; }
        /// <summary>
        /// رمز کارت 2
        /// </summary>
        public string CardPass2 { get; set; }
        /// <summary>
        /// رمز cvv2
        /// </summary>
        public string CardCvv2 { get; set; }
        /// <summary>
        /// تاریخ انقضای کارت
        /// </summary>
        public DateTime? Validate { get; set; }
        /// <summary>
        /// آدرس سایت
        /// </summary>
        public string SiteLink { get; set; }
        /// <summary>
        /// ایمیل
        /// </summary>
        public string Email { get; set; }        
        /// <summary>
        /// نام کاربری سایت
        /// </summary>
        public string SiteUser { get; set; }
        /// <summary>
        /// رمز عبور سایت
        /// </summary>
        public string SitePass { get; set; }
        /// <summary>
        /// اینترنت موبایل
        /// </summary>
        public string Mobile { get; set; }        
        /// <summary>
        /// نام کارربری موبایل
        /// </summary>
        public string MobileUser { get; set; }
        /// <summary>
        /// رمز عبور موبایل
        /// </summary>
        public string MobilePass { get; set; }
        /// <summary>
        /// کد کنترل موبایل
        /// </summary>
        public string MobileCode { get; set; }
        /// <summary>
        /// برچسب
        /// </summary>
        public string Tag { get; set; }
        /// <summary>
        /// توضیحات
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// زمان ثبت
        /// </summary>
        public DateTime RegTime { get; set; }
        /// <summary>
        /// زمان ویرایش
        /// </summary>
        public DateTime EditTime { get; set; }
        /// <summary>
        /// کاربر 
        /// </summary>
        public User UserInfo { get; set; }
        #endregion

        #region ■ Constructors ■
        public Account()
        {
        }

        public Account(int id, string name)
        {
            this.ID = id;
            this.Name = name;
        }
        #endregion

        #region ■ Methods ■
        public override string ToString()
        {
            return Name;
        }
        #endregion

        #region ■ DataBase ■
        /// <summary>
        /// The same key both encrypts the password fields in GetFields and decrypts them in
        /// GetEntity. If it changes, values already stored will no longer decrypt with it.
        /// </summary>
        private static string Key = "REPLACE-WITH-24-CHAR-KEY";
        /// <summary>
        /// SortItems موجود در دیتا بیس
        /// </summary>
        public static SortItem[] SortItems = new SortItem[]
        {
            new SortItem("regtime","زمان ثبت", false),
            new SortItem("name","نام", true),
            new SortItem("group_name","گروه", true),
            new SortItem("owner","صاحب حساب", true),
            new SortItem("bank_name","بانک صادر کننده", true),
            new SortItem("bank_number","شماره حساب", true),
            new SortItem("bank_card","شماره کارت", true),
            new SortItem("bank_shaba", "شماره شبا", true),
            new SortItem("email","ایمیل", true),
            new SortItem("mobile","اینترنت موبایل", true),
            new SortItem("card_pass1","رمز کارت 1", false),
            new SortItem("card_pass2","رمز کارت 2", false),
            new SortItem("card_cvv2","رمز cvv2", false),
            new SortItem("validate_time","تاریخ انقصای کارت", true),
            new SortItem("site_link","آدرس سایت", false),
            new SortItem("site_user","نام کاربری سایت", false),
            new SortItem("site_pass","رمز عبور سایت", false),
            new SortItem("mobile_user","نام کاربری موبایل", false),
            new SortItem("mobile_pass","رمز عبور موبایل", false),
            new SortItem("mobile_key","کد کنترل موبایل", false),
            new SortItem("desc","توضیحات", true)
        };
        /// <summary>
        /// دریافت تمام حساب‌های کاربری
        /// </summary>
        /// <returns>
        /// حساب‌های کاربری
        /// </returns>
        public static List<Account> GetList()
        {
            // By default accounts are sorted by id, ascending.
            return GetList("id", true);
        }
        /// <summary>
        /// دریافت تمام حساب‌های کاربری
        /// </summary>
        /// <param name="sort">مقدار مرتب سازی</param>
        /// <param name="asc">نوع مرتب سازی</param>
        /// <returns>
        /// حساب‌های کاربری
        /// </returns>
        public static List<Account> GetList(string sort, bool asc)
        {
            return GetList(sort, asc, null);
        }
        /// <summary>
        /// دریافت تمام حساب‌های کاربری
        /// </summary>
        /// <param name="groupID">کد گروه مورد نظر</param>
        /// <returns>
        /// حساب‌های کاربری
        /// </returns>
        public static List<Account> GetList(int? groupID)
        {
            // This lists one group's accounts, sorted by id ascending.
            return GetList("id", true, groupID);
        }
        /// <summary>
        /// دریافت تمام حساب‌های کاربری
        /// </summary>
        /// <param name="sort">مقدار مرتب سازی</param>
        /// <param name="asc">نوع مرتب سازی</param>
        /// <param name="groupID">کد گروه مورد نظر</param>
        /// <returns>
        /// حساب‌های کاربری
        /// </returns>
        public static List<Account> GetList(string sort, bool asc, int? groupID)
        {
            List<Account> result = new List<Account>();

            // The sort value is put straight into the SQL text. Only "id" or a key listed in
            // SortItems gets through, and anything else falls back to "id".
            if (sort != "id" && !SortItems.Any(s => s.Key == sort))
            {
                sort = "id";
            }

            Utils.OpenConnection();

            // A null groupID leaves out the where clause, so every account is returned. Ascending
            // order adds nothing to the query and descending adds " desc".
            try
            {
                OleDbDataReader dr = new OleDbCommand("select * from account" + (groupID == null ? "" : " where group_id = " + groupID) + " order by [" + sort + "]" + (asc ? "" : " desc"), DbHelper.ServerConnection).ExecuteReader();
                while (dr.Read())
                {
                    result.Add(GetEntity(dr));
                }
                dr.Close();
            }
            finally
            {
                DbHelper.ServerConnection.Close();
            }

            return result;
        }
        /// <summary>
        /// دریافت حساب کاربری
        /// </summary>
        /// <param name="id">کد حساب مورد نظر</param>
        /// <returns>
        /// حساب کاربری
        /// </returns>
        public static Account Get(int id)
        {
            Account result = null;
            Utils.OpenConnection();
            // An unknown id returns null.
            OleDbDataReader dr = new OleDbCommand("select * from account where id = " + id, DbHelper.ServerConnection).ExecuteReader();
            if (dr.Read())
            {
                result = GetEntity(dr);
            }
            dr.Close();
            DbHelper.ServerConnection.Close();
            return result;
        }
        /// <summary>
        /// ذخیره اطلاعات در دیتابیس
        /// </summary>
        /// <param name="item">اطلاعات مورد نظر</param>
        /// <returns>
        /// کد اطلاعات ذخیره شده
        /// </returns>
        public static int Insert(Account item)
        {
            // The item's fields are saved, and the stored record's id is returned.
            return DbHelper.NextIdForField(GetFields(item, false), "account");
        }
        /// <summary>
        /// ذخیره جزئی اطلاعات در دیتابیس
        /// </summary>
        /// <param name="item">اطلاعات مورد نظر</param>
        public static void InsertPartial(Account item)
        {
            // This writes through the connection the caller already opened, as the import does.
            DbHelper.InsertRecord(GetFields(item, false), "account");
        }
        /// <summary>
        /// ویرایش اطلاعات در دیتابیس
        /// </summary>
        /// <param name="item">اطلاعات مورد نظر</param>
        /// <returns>
        /// تعداد رکورد تغییر یافته
        /// </returns>
        public static int Update(Account item)
        {
            return DbHelper.UpdateRecordFields(GetFields(item, true), "account");
        }
        /// <summary>
        /// ویرایش جزئی اطلاعات در دیتابیس
        /// </summary>
        /// <param name="item">اطلاعات مورد نظر</param>
        public static void UpdatePartial(Account item)
        {
            // The connection is left open so the import loop can keep writing.
            DbHelper.UpdateRecordFieldsNoClose(GetFields(item, true), "account");
        }
        /// <summary>
        /// حذف اطلاعات از دیتابیس
        /// </summary>
        /// <param name="id">کد اطلاعات مورد نظر</param>
        /// <returns>
        /// نتیجه حذف اطلاعات
        /// </returns>
        public static DeleteStates Delete(int id)
        {
            return Delete(id, true);
        }
        /// <summary>
        /// حذف اطلاعات از دیتابیس
        /// </summary>
        /// <param name="id">کد اطلاعات مورد نظر</param>
        /// <param name="check">بررسی وابستگی</param>
        /// <returns>
        /// نتیجه حذف اطلاعات
        /// </returns>
        public static DeleteStates Delete(int id, bool check)
        {
            // The connection is opened before the dependency check so CanDelete and the delete run
            // on it.
            Utils.OpenConnection();
            DeleteStates ds = DeleteStates.OK;

            // Passing false skips the dependency check and deletes directly.
            if (check)
            {
                ds = CanDelete(id);
            }
            if (ds == DeleteStates.OK)
            {
                DbHelper.ExecuteCommand("delete from account where id = " + id);
            }

            DbHelper.ServerConnection.Close();
            return ds;
        }
        /// <summary>
        /// بررسی موارد تکراری
        /// </summary>
        /// <param name="id">کد رکورد مورد نظر</param>
        /// <param name="name">مقدار مورد بررسی</param>
        /// <returns>
        /// true
        /// در صورت وجود نام تکراری
        /// </returns>
        public static bool CheckDuplicate(int id, string name)
        {
            // The name is trimmed before the comparison, and the current record's id is passed as
            // well.
            return DbHelper.ExistsRecord("account", "name", name.Trim(), "id", id);
        }

        /// <summary>
        /// This reads one row from the open reader. The card, site and mobile passwords and the
        /// mobile code are decrypted with Key. A DBNull expiry date becomes null, and the group
        /// name comes from group_name, which the schema keeps.
        /// </summary>
        private static Account GetEntity(OleDbDataReader dr)
        {
            return new Account((int)dr["id"], dr["name"].ToString())
            {
                GroupInfo = new Group((int)dr["group_id"], dr["group_name"].ToString()),
                 Owner = dr["owner"].ToString(),
                BankName = dr["bank_name"].ToString(),
                BankNumber = dr["bank_number"].ToString(),
                BankCard = dr["bank_card"].ToString(),
                BankShaba = dr["bank_shaba"].ToString(), 
                CardPass1 = Security2.Crypto2.Decrypt(dr["card_pass1"].ToString(), Key),
                CardPass2 = Security2.Crypto2.Decrypt(dr["card_pass2"].ToString(), Key),
                CardCvv2 = Security2.Crypto2.Decrypt(dr["card_cvv2"].ToString(), Key),
                Validate = dr["validate_time"] == System.DBNull.Value ? (DateTime?)null : (DateTime)dr["validate_time"],
                SiteLink = dr["site_link"].ToString(),
                Email = dr["email"].ToString(),
                SiteUser = dr["site_user"].ToString(),
                SitePass = Security2.Crypto2.Decrypt(dr["site_pass"].ToString(), Key),
                Mobile = dr["mobile"].ToString(),
                MobileUser = dr["mobile_user"].ToString(),
                MobilePass = Security2.Crypto2.Decrypt(dr["mobile_pass"].ToString(), Key),
                MobileCode = Security2.Crypto2.Decrypt(dr["mobile_key"].ToString(), Key),
                Tag = dr["tag"].ToString(),
                Desc = dr["desc"].ToString(),
                RegTime = (DateTime)dr["regtime"],
                EditTime = (DateTime)dr["edittime"],
                UserInfo = new User((int)dr["link_id"], "")
            };
        }
        /// <summary>
        /// Password fields are encrypted here before saving. An insert sets regtime and an edit
        /// edittime to the current time, and link_id is the current user, whatever the item holds.
        /// A null Validate is sent as DBNull.
        /// </summary>
        private static List<DBQueryField> GetFields(Account item, bool edit)
        {
            return new List<DBQueryField>() 
            {
                new DBQueryField("id", item.ID, DBDataType.Integer),
                new DBQueryField("name", item.Name, DBDataType.String),
                new DBQueryField("group_id", item.GroupInfo.ID, DBDataType.Integer),
                new DBQueryField("owner", item.Owner, DBDataType.String),
                new DBQueryField("bank_name", item.BankName, DBDataType.String),
                new DBQueryField("bank_number", item.BankNumber, DBDataType.String),
                new DBQueryField("bank_card", item.BankCard, DBDataType.String), 
                new DBQueryField("bank_shaba", item.BankShaba, DBDataType.String),
                new DBQueryField("card_pass1", Security2.Crypto2.Encrypt(item.CardPass1, Key), DBDataType.String),
                new DBQueryField("card_pass2", Security2.Crypto2.Encrypt(item.CardPass2, Key), DBDataType.String),
                new DBQueryField("card_cvv2", Security2.Crypto2.Encrypt(item.CardCvv2, Key), DBDataType.String),
                new DBQueryField("validate_time", item.Validate == null ? System.DBNull.Value : (object)item.Validate, DBDataType.DateTime),
                new DBQueryField("site_link", item.SiteLink, DBDataType.String),
                new DBQueryField("email", item.Email, DBDataType.String),
                new DBQueryField("site_user", item.SiteUser, DBDataType.String),
                new DBQueryField("site_pass", Security2.Crypto2.Encrypt(item.SitePass, Key), DBDataType.String),
                new DBQueryField("mobile", item.Mobile, DBDataType.String),
                new DBQueryField("mobile_user", item.MobileUser, DBDataType.String),
                new DBQueryField("mobile_pass", Security2.Crypto2.Encrypt(item.MobilePass, Key), DBDataType.String),
                new DBQueryField("mobile_key", Security2.Crypto2.Encrypt(item.MobileCode, Key), DBDataType.String),
                new DBQueryField("tag", item.Tag, DBDataType.String),
                new DBQueryField("desc", item.Desc, DBDataType.String),
                new DBQueryField(edit ? "edittime" : "regtime", DateTime.Now, DBDataType.DateTime),
                new DBQueryField("link_id", User.CurrentUser.ID, DBDataType.Integer)
            };
        }
        /// <summary>
        /// بررسی قابلیت حذف اطلاعات
        /// </summary>
        /// <param name="id">کد اطلاعات مورد نظر</param>
        /// <returns>
        /// نتیجه بررسی قابلیت حذف اطلاعات
        /// </returns>
        public static DeleteStates CanDelete(int id)
        {
            // Every account can currently be deleted.
            return DeleteStates.OK;
        }
        /// <summary>
        /// واردات اطلاعات از اکسل
        /// </summary>
        public static void ImportExcel()
        {
            // The two header rows list the columns in the same order as row.Values indexes 0 to 19
            // and the Fields added below. A column added or moved must change all three together.
            ExcelData data = new ExcelData(
                    new string[,] 
                    {  
                        {
                            "نام حساب*", "گروه*", "مشخصات حساب*", "بانک صادر کننده", "شماره حساب", "شماره کارت", "شماره شبا", "ایمیل", "اینترنت موبایل", "رمز کارت اول", "رمز کارت دوم", "رمز cvv2", "تاریخ انقضاء کارت", "آدرس سایت", "نام کارربری سایت", "رمز عبور سایت", "نام کاربری موبایل", "رمز عبور موبایل", "کد کنترل موبایل", "توضیحات"
                        },
                        {
                            "نام حساب", "گروه", "مشخصات حساب", "بانک صادر کننده", "شماره حساب", "شماره کارت", "شماره شبا", "ایمیل", "اینترنت موبایل", "رمز کارت اول", "رمز کارت دوم", "رمز cvv2", "تاریخ انقضاء کارت", "آدرس سایت", "نام کارربری سایت", "رمز عبور سایت", "نام کاربری موبایل", "رمز عبور موبایل", "کد کنترل موبایل", "توضیحات"
                        }
                    },
                     (rows, edit) =>
                     {
                         #region Const
                         // Both lists are loaded once before the loop. Rows added during the
                         // import are appended to them, so later rows in the same sheet see
                         // accounts and groups created by earlier rows.
                         List<Account> accounts = GetList();
                         // Import picks new ids itself: the highest existing id plus one, or 1
                         // when the table is empty. For example, ids 3 and 7 give 8, then 9 for
                         // the next inserted row.
                         int nextAccountId = accounts.Count == 0 ? 1 : accounts.Max(g => g.ID) + 1;

                         List<Group> groups = Group.GetList();
                         // Group ids are numbered the same way, separately from account ids.
                         int nextGroupId = groups.Count == 0 ? 1 : groups.Max(g => g.ID) + 1;
                         #endregion

                         #region DB
                         // One connection stays open for the whole loop. The partial insert and
                         // update calls are used inside it, and the connection is closed once
                         // after the loop.
                         Utils.OpenConnection();

                         // Rows the wizard marked invalid are never written.
                         foreach (ExcelRow row in rows.Where(t => t.IsValid))
                         {
                             try
                             {
                                 #region Account
                                 String accountName = row.Values[0].ToString().Trim();

                                 // Matching is by exact name after trimming. A fresh Account has
                                 // ID 0, and the add/update choice below depends on that.
                                 Account account = accounts.Find(p => p.Name == accountName) ?? new Account();
                                 #endregion

                                 #region Group
                                 string groupName = row.Values[1].ToString().Trim();
                                 Group group = groups.Find(g => g.Name == groupName);

                                 // A group name that is not found is created with the Account type and added
                                 // to the list, so later rows with the same name reuse it instead
                                 // of creating it again.
                                 if (group == null)
                                 {
                                     group = new Group(nextGroupId, groupName)
                                     {
                                         TypeInfo = new InfoType((int)InfoTypes.Account, "")
                                     };
                                     Group.InsertPartial(group);
                                     groups.Add(group);
                                     nextGroupId++;
                                 }
                                 else if (group.TypeInfo.ID != (int)InfoTypes.Account)
                                 {
                                     row.AddResult = AddDBResult.Fail;
                                     row.Desc = "گروه موردنظر از تایپ حساب نمی‌باشد";
                                     continue;
                                 }
                                 #endregion

                                 #region Save
                                 // The record is built with ID 0. The real id is assigned below,
                                 // depending on whether this is an add or an update.
                                 Account imported = new Account(0, accountName)
                                 {
                                     GroupInfo = new Group(group.ID, groupName)
                                     {
                                         TypeInfo = new InfoType((int)InfoTypes.Account, "")
                                     },
                                     Owner = row.Values[2].ToString(),
                                     BankName = row.Values[3].ToString(),
                                     BankNumber = row.Values[4].ToString(),
                                     BankCard = row.Values[5].ToString(),
                                     BankShaba = row.Values[6].ToString(),
                                     Email = row.Values[7].ToString(),
                                     Mobile = row.Values[8].ToString(),
                                     CardPass1 = row.Values[9].ToString(),
                                     CardPass2 = row.Values[10].ToString(),
                                     CardCvv2 = row.Values[11].ToString(),
                                     Validate = row.Values[12] as DateTime?,
                                     SiteLink = row.Values[13].ToString(),
                                     SiteUser = row.Values[14].ToString(),
                                     SitePass = row.Values[15].ToString(),
                                     MobileUser = row.Values[16].ToString(),
                                     MobilePass = row.Values[17].ToString(),
                                     MobileCode = row.Values[18].ToString(),
                                     Desc = row.Values[19].ToString()
                                 };
                                 // A date equal to today's date is stored as no expiry date.
                                 if (imported.Validate == DateTime.Today)
                                     imported.Validate = null;

                                 // An unknown name is always inserted. A known name is updated
                                 // only when the wizard's edit flag is set, and otherwise the row
                                 // is reported as ignored.
                                 if (account.ID == 0)//add
                                 {
                                     imported.ID = nextAccountId;
                                     InsertPartial(imported);
                                     // The new account is added to the list so a repeated name
                                     // later in the sheet counts as existing.
                                     accounts.Add(imported);
                                     nextAccountId++;

                                     row.AddResult = AddDBResult.Insert;
                                 }
                                 else if (edit)
                                 {
                                     imported.ID = account.ID;
                                     UpdatePartial(imported);

                                     row.AddResult = AddDBResult.Update;
                                 }
                                 else//ignore
                                 {
                                     row.AddResult = AddDBResult.Ignored;
                                 }
                                 #endregion
                             }
                             catch
                             {
                                 row.AddResult = AddDBResult.Fail;
                                 row.Desc = "خطای سیستمی";
                             }                             
                         }

                         DbHelper.ServerConnection.Close();
                        #endregion

                         return true;
                     });
            // The order of these fields must match the Values indexes used in the import callback.
            // Only the account and group names are added with false.
            data.Fields.Add(new ExcelField("account_name", false, "حساب"));
            data.Fields.Add(new ExcelField("group_name", false, "گروه"));
            data.Fields.Add(new ExcelField("owner", true, "صاحب حساب"));
            data.Fields.Add(new ExcelField("bank_name", true, "بانک صادر کننده"));
            data.Fields.Add(new ExcelField("bank_number", true, "شماره حساب"));
            data.Fields.Add(new ExcelField("bank_card", true, "شماره کارت"));
            data.Fields.Add(new ExcelField("bank_shaba", true, "شماره شبا"));
            data.Fields.Add(new ExcelField("email", true, "ایمیل"));
            data.Fields.Add(new ExcelField("mobile", true, "اینترنت موبایل"));
            data.Fields.Add(new ExcelField("card_pass1", true, "رمز کارت اول"));
            data.Fields.Add(new ExcelField("card_pass2", true, "رمز کارت دوم"));
            data.Fields.Add(new ExcelField("card_cvv2", true, "رمز cvv2"));
            // The expiry column is read as a date, and the callback reads it with "as DateTime?",
            // so a non-date value gives null.
            data.Fields.Add(new ExcelField("validate_time", true, "تاریخ انقضاء کارت", null, ExcelDataType.Date));
            data.Fields.Add(new ExcelField("site_link", true, "آدرس سایت"));
            data.Fields.Add(new ExcelField("site_user", true, "نام کاربری سایت"));
            data.Fields.Add(new ExcelField("site_pass", true, "رمز عبور سایت"));
            data.Fields.Add(new ExcelField("mobile_user", true, "نام کاربری موبایل"));
            data.Fields.Add(new ExcelField("mobile_pass", true, "رمز عبور موبایل"));
            data.Fields.Add(new ExcelField("mobile_key", true, "کد کنترل موبایل"));
            data.Fields.Add(new ExcelField("desc", true, "توضیحات"));
            ExcelImportWizardForm ef = new ExcelImportWizardForm(data);
            ef.ShowDialog();
        }

        #endregion
    }
}
