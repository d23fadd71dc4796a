/*
 * Loads and saves people in the People table through OleDb, and imports them from a spreadsheet.
 * GetList and Get open the shared DbHelper.ServerConnection through Utils.OpenConnection, map each
 * row with ReadRow, then close it. Writes build a field list with QueryPar and hand it to
 * DbHelper. Delete marks the row as deleted and removes its PersonalEAV rows, and GetList hides
 * marked rows. ImportExcel describes 25 sheet columns; its callback matches rows to people by
 * Name, creates missing groups and numbers new people itself while one connection stays open.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.OleDb;
using ValdaLor.Code;
using ValdaLor.Classes;
using ValdaLor.Forms;
using DataAccess;

namespace EasyPassword
{
    /// <summary>
    /// One person row of the People table, together with its static data-access and
    /// spreadsheet-import methods.
    /// </summary>
    public class Personal : IEntity
    {
        public int ID { get; set; }
        /// <summary>
        /// Holds the person code: the import matches its first column against this value, and
        /// ToString shows it.
        /// </summary>
        public string Name { get; set; }
        /// <summary>
        /// QueryPar reads GroupInfo.ID, so this must be set before any insert or update, or a
        /// NullReferenceException is thrown.
        /// </summary>
        public Group GroupInfo { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public string FatherName { get; set; }
        public string Sex { get; set; }
        public string NationalCode { get; set; }
        public string ShSh { get; set; }
        public string Tel { get; set; }
        public string Mobile { get; set; }
        public string Fax { get; set; }
        public string Email { get; set; }
        public string Marital { get; set; }
        /// <summary>
        /// Null means no birthday; QueryPar sends it as DBNull.Value and ReadRow turns DBNull back
        /// into null.
        /// </summary>
        public DateTime? Birthday { get; set; }
        public string Economic { get; set; }
        public string BankName { get; set; }
        public string BankNumber { get; set; }
        public string BankCard { get; set; }
        public string BankShaba { get; set; }
        public string Insurance { get; set; }
        public string LicenceNo { get; set; }
        public string Blood { get; set; }
        public string PostalCode { get; set; }
        public string Address { get; set; }
        public string Tag { get; set; }
        /// <summary>
        /// Stored in the Description column, not a column named Desc.
        /// </summary>
        public string Desc { get; set; }
        /// <summary>
        /// ReadRow fills this, but QueryPar never sends it, so inserts and updates leave the stored
        /// value to the database.
        /// </summary>
        public DateTime RegTime { get; set; }
        /// <summary>
        /// QueryPar always writes DateTime.Now to EditTime and ignores this property.
        /// </summary>
        public DateTime EditTime { get; set; }
        /// <summary>
        /// ReadRow fills only the ID, with an empty name; writes take the user from
        /// User.CurrentUser instead.
        /// </summary>
        public User UserInfo { get; set; }
        /// <summary>
        /// ReadRow does not set this and QueryPar does not send it; rows are marked by the SQL in
        /// Delete.
        /// </summary>
        public bool Deleted { get; set; }

        public Personal() { }
        /// <summary>
        /// An id of 0 stands for a person not yet stored; the import's insert-or-update choice
        /// tests ID == 0.
        /// </summary>
        public Personal(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public override string ToString()
        {
            return Name;
        }


        public static List<Personal> GetList()
        {
            return GetList("People.Name", true);
        }

        public static List<Personal> GetList(string sort, bool asc)
        {
            return GetList(sort, asc, null);
        }

        public static List<Personal> GetList(int? groupID)
        {
            return GetList("People.Name", true, groupID);
        }

        /// <summary>
        /// The query text is built by concatenation. For example, GetList("People.Name", false, 5)
        /// runs "SELECT * FROM People WHERE Deleted = False AND Group_ID =5 ORDER BY People.Name
        /// DESC". A null groupID drops the group filter.
        /// </summary>
        public static List<Personal> GetList(string sort, bool asc, int? groupID)
        {
            List<Personal> list = new List<Personal>();
            Utils.OpenConnection();
            OleDbDataReader r = new OleDbCommand("SELECT * FROM People WHERE Deleted = False" +
                (groupID != null ? " AND Group_ID =" + groupID : "") +
                " ORDER BY " + sort + (asc ? "" : " DESC"), DbHelper.ServerConnection).ExecuteReader();
            while (r.Read())
                list.Add(ReadRow(r));
            DbHelper.ServerConnection.Close();
            return list;
        }

        public static Personal Get(int id)
        {
            Personal obj = null;
            Utils.OpenConnection();
            // No Deleted filter here, so a marked person is still returned by id; the result is
            // null when no row matches.
            OleDbDataReader r = new OleDbCommand("SELECT * FROM People WHERE ID = " + id, DbHelper.ServerConnection).ExecuteReader();
            if (r.Read())
                obj = ReadRow(r);
            r.Close();
            DbHelper.ServerConnection.Close();
            return obj;
        }

        public static int Insert(Personal item)
        {
            var par = QueryPar(item);
            return DbHelper.NextIdForField(par, "People");
        }

        /// <summary>
        /// Used by the import loop instead of Insert. The ID in the item is written as given, and
        /// the loop sets it from its own counter.
        /// </summary>
        public static void InsertPartial(Personal item)
        {
            var par = QueryPar(item);
            DbHelper.InsertRecord(par, "People");
        }

        public static int Update(Personal item)
        {
            var par = QueryPar(item);
            return DbHelper.UpdateRecordFields(par, "People");
        }

        /// <summary>
        /// Used by the import loop, which opens the connection once before its rows and closes it
        /// after them.
        /// </summary>
        public static void UpdatePartial(Personal item)
        {
            var par = QueryPar(item);
            DbHelper.UpdateRecordFieldsNoClose(par, "People");
        }

        public static DeleteStates Delete(int id)
        {
            return Delete(id, true);
        }

        /// <summary>
        /// Passing false skips CanDelete. The connection is closed at the end whether or not the
        /// delete went ahead.
        /// </summary>
        public static DeleteStates Delete(int id, bool check)
        {
            Utils.OpenConnection();
            DeleteStates delState = DeleteStates.OK;
            if (check)
                delState = CanDelete(id);
            if (delState == DeleteStates.OK)
            {
                // The PersonalEAV rows are removed, but the People row is only marked Deleted.
                // "Now()" goes into the SQL as text, so the database supplies the edit time.
                DbHelper.ExecuteCommand("DELETE FROM PersonalEAV WHERE Personal_ID = " + id);
                DbHelper.ExecuteCommand(string.Format("UPDATE People SET Deleted = TRUE, EditTime = {1} WHERE ID = {0}", id, "Now()"));

            }
            DbHelper.ServerConnection.Close();
            return delState;
        }

        /// <summary>
        /// The name is trimmed before the lookup; a null name throws at Trim.
        /// </summary>
        public static bool CheckDuplicate(int id, string name)
        {
            return DbHelper.ExistsRecord("People", "Name", name.Trim(), "ID", id);
        }

        #region Helper Methods
        /// <summary>
        /// Expects the reader's row to include GroupName and Description columns. ID, Group_ID,
        /// User_ID, RegTime and EditTime are cast directly, so a DBNull in any of them throws
        /// InvalidCastException. Only Birthday is allowed to be null.
        /// </summary>
        static Personal ReadRow(OleDbDataReader r)
        {
            Personal person = new Personal(
                (int)r["ID"],
                r["Name"].ToString())
            {
                GroupInfo = new Group((int)r["Group_ID"], r["GroupName"].ToString()),
                FirstName = r["FirstName"].ToString(),
                LastName = r["LastName"].ToString(),
                FatherName = r["FatherName"].ToString(),
                NationalCode = r["NationalCode"].ToString(),
                ShSh = r["ShSh"].ToString(),
            };
            person.Birthday = r["Birthday"] == DBNull.Value ? null : (DateTime?)r["Birthday"];
            person.Sex = r["Sex"].ToString();
            person.Marital = r["Marital"].ToString();
            person.Tel = r["Tel"].ToString();
            person.Mobile = r["Mobile"].ToString();
            person.Fax = r["Fax"].ToString();
            person.Email = r["Email"].ToString();
            person.Address = r["Address"].ToString();
            person.PostalCode = r["PostalCode"].ToString();
            person.BankName = r["BankName"].ToString();
            person.BankNumber = r["BankNumber"].ToString();
            person.BankCard = r["BankCard"].ToString();
            person.BankShaba = r["BankShaba"].ToString();
            person.Economic = r["Economic"].ToString();
            person.Insurance = r["Insurance"].ToString();
            person.Blood = r["Blood"].ToString();
            person.LicenceNo = r["LicenceNo"].ToString();
            person.Desc = r["Description"].ToString();
            person.RegTime = (DateTime)r["RegTime"];
            person.EditTime = (DateTime)r["EditTime"];
            person.UserInfo = new User((int)r["User_ID"], "");

            return person;
        }

        /// <summary>
        /// Builds the column/value list shared by all four write methods. EditTime is always the
        /// current time and User_ID is always the current user, whatever the item holds.
        /// </summary>
        static List<DBQueryField> QueryPar(Personal c)
        {
            return new List<DBQueryField>
            {
                new DBQueryField("ID", c.ID, DBDataType.Integer),
                new DBQueryField("Name", c.Name, DBDataType.String),
                new DBQueryField("Group_ID", c.GroupInfo.ID, DBDataType.Integer),
                new DBQueryField("FirstName", c.FirstName, DBDataType.String),
                new DBQueryField("LastName", c.LastName, DBDataType.String),
                new DBQueryField("FatherName", c.FatherName, DBDataType.String),
                new DBQueryField("Sex", c.Sex, DBDataType.String),
                new DBQueryField("NationalCode", c.NationalCode, DBDataType.String),
                new DBQueryField("ShSh", c.ShSh, DBDataType.String),
                new DBQueryField("Tel", c.Tel, DBDataType.String),
                new DBQueryField("Mobile", c.Mobile, DBDataType.String),
                new DBQueryField("Fax", c.Fax, DBDataType.String),
                new DBQueryField("Email", c.Email, DBDataType.String),
                new DBQueryField("Marital", c.Marital, DBDataType.String),
                new DBQueryField("Birthday", c.Birthday == null ? DBNull.Value : (object)c.Birthday, DBDataType.Date),
                new DBQueryField("Economic", c.Economic, DBDataType.String),
                new DBQueryField("BankName", c.BankName, DBDataType.String),
                new DBQueryField("BankNumber", c.BankNumber, DBDataType.String),
                new DBQueryField("BankCard", c.BankCard, DBDataType.String),
                new DBQueryField("BankShaba", c.BankShaba, DBDataType.String),
                new DBQueryField("Insurance", c.Insurance, DBDataType.String),
                new DBQueryField("LicenceNo", c.LicenceNo, DBDataType.String),
                new DBQueryField("Blood", c.Blood, DBDataType.String),
                new DBQueryField("PostalCode", c.PostalCode, DBDataType.String),
                new DBQueryField("Address", c.Address, DBDataType.String),
                new DBQueryField("Description", c.Desc, DBDataType.String),
                new DBQueryField("EditTime", DateTime.Now, DBDataType.DateTime),
                new DBQueryField("User_ID", User.CurrentUser.ID, DBDataType.Integer)
            };
        }

        #endregion

        /// <summary>
        /// Returns OK for every id, so Delete with checking marks any person.
        /// </summary>
        public static DeleteStates CanDelete(int id)
        {
            return DeleteStates.OK;
        }


        /// <summary>
        /// Builds the import description and shows the wizard. The row-handling callback is passed
        /// to ExcelData, and the wizard form receives that ExcelData.
        /// </summary>
        public static void ImportExcel()
        {
            // The first row holds the 25 column titles, in the same order as the Fields added
            // below and as the row.Values indices 0 to 24 read in the callback.
            var excelData = new ExcelData(new[,]
            {
                { "کد شخص", "بابت گروه", "نام", "نام خانوادگی", "نام پدر", "جنسیت", "کد ملی", "شماره شناسنامه", "تلفن", "همراه", "نمابر",
                "ایمیل", "وضعیت تاهل", "تاریخ تولد", "قوم و نژاد", "بانک", "شماره حساب", "شماره کارت", "شماره شبا", "شماره بیمه", "شماره پروانه", "گروه خونی", "کد پستی", 
                "آدرس", "خواندنی"},

                { "شماره ردیف", "بابت گروه", "", "", "", "آ = آقا/خ = خانم", "", "", "منزل:اقساط تلفن:اقساط تلفن", "", "", "", "م  = متاهل/م  = مجرد", "تاریخ تولد", "", "", "", "", "", "", "", "", "", "", ""}
            },
             (rows, overwrite) =>
            {
                // Both lists are loaded once and then kept up to date in memory, so later rows see
                // people and groups added by earlier rows. GetList excludes deleted people.
                var personals = GetList();
                var groups = Group.GetList();
                // New groups are numbered from the highest existing group ID. With groups 2 and 4,
                // the first new group gets 5; with no groups it gets 1.
                int groupID = groups.Count == 0 ? 1 : groups.Max(g => g.ID) + 1;


                Utils.OpenConnection();
                // New people get IDs counted up from the highest ID in People, deleted rows
                // included (they keep their rows). With IDs 3, 7 and 9 the first insert gets 10;
                // an empty table starts at 1.
                object maxID = DbHelper.ExecuteScalarCommand("SELECT MAX(ID) FROM People");
                int perID = maxID == DBNull.Value ? 1 : (int)maxID + 1;

                // Rows not flagged IsValid are skipped and get no result here.
                foreach (var row in rows.Where(t => t.IsValid))
                {
                    try
                    {
                        string pcode = row.Values[0].ToString().Trim();
                        // Matches on the trimmed code against Name; a miss gives a placeholder
                        // with ID 0, meaning the person will be inserted.
                        var person = personals.Find(p => p.Name == pcode);
                        if (person == null)
                            person = new Personal(0, "");

                        string groupName = row.Values[1].ToString().Trim();
                        var group = groups.Find(g => g.Name == groupName);
                        // An unknown group name creates a group of the Personal type and adds it to the
                        // cached list, so later rows with the same name reuse it instead of
                        // inserting it again.
                        if (group == null)
                        {
                            // The new group gets the counted ID and is written at once, so people
                            // in this row can refer to it.
                            group = new Group(groupID, groupName) { TypeInfo = new InfoType((int)InfoTypes.Personal, "") };
                            Group.InsertPartial(group);
                            groups.Add(group);
                            groupID++;
                        }
                        else
                        {
                            // A group that already exists must be of the Personal type to be used for people.
                            // Otherwise the row gets a failure result and a message, and is skipped.
                            if (group.TypeInfo.ID != (int)InfoTypes.Personal)
                            {
                                row.AddResult = AddDBResult.Fail;
                                row.Desc = "این گروه در کدینگ گروه‌های شخص تعریف شده است";
                                continue;
                            }
                        }

                        // The code becomes Name. The group is attached as a new Group object
                        // carrying the found or created ID.
                        var imported = new Personal(0, pcode)
                        {
                            GroupInfo = new Group(group.ID, groupName) { TypeInfo = new InfoType((int)InfoTypes.Personal, "") },
                            FirstName = row.Values[2].ToString(),
                            LastName = row.Values[3].ToString(),
                            FatherName = row.Values[4].ToString(),
                            Sex = row.Values[5].ToString(),
                            NationalCode = row.Values[6].ToString(),
                            ShSh = row.Values[7].ToString(),
                            Tel = row.Values[8].ToString(),
                            Mobile = row.Values[9].ToString(),
                            Fax = row.Values[10].ToString(),
                            Email = row.Values[11].ToString(),
                            Marital = row.Values[12].ToString(),
                            Birthday = row.Values[13] as DateTime?,
                            Economic = row.Values[14].ToString(),
                            BankName = row.Values[15].ToString(),
                            BankNumber = row.Values[16].ToString(),
                            BankCard = row.Values[17].ToString(),
                            BankShaba = row.Values[18].ToString(),
                            Insurance = row.Values[19].ToString(),
                            LicenceNo = row.Values[20].ToString(),
                            Blood = row.Values[21].ToString(),
                            PostalCode = row.Values[22].ToString(),
                            Address = row.Values[23].ToString(),
                            Desc = row.Values[24].ToString(),
                        };

                        // The birthday field below is registered with DateTime.Today as its last
                        // argument. A birthday equal to today is therefore stored as no birthday.
                        if (imported.Birthday == DateTime.Today)
                            imported.Birthday = null;

                        // Trace with perID 10: a new code is inserted as 10 and added to the
                        // cache, and perID becomes 11. A later row with the same code then finds
                        // ID 10 and is updated if overwrite is set, or else ignored.
                        if (person.ID == 0)
                        {
                            imported.ID = perID;
                            InsertPartial(imported);
                            personals.Add(imported);
                            perID++;
                            row.AddResult = AddDBResult.Insert;
                        }
                        else if (overwrite)
                        {
                            imported.ID = person.ID;
                            UpdatePartial(imported);
                            row.AddResult = AddDBResult.Update;
                        }
                        else
                            row.AddResult = AddDBResult.Ignored;
                    }
                    catch
                    {
                        // Any exception while handling one row marks only that row as failed with
                        // a message; the loop goes on to the next row.
                        row.AddResult = AddDBResult.Fail;
                        row.Desc = "خطا در ثبت رکورد";
                    }
                }

                DbHelper.ServerConnection.Close();

                // Always reports true; the outcome of each row is carried on the row's AddResult
                // and Desc.
                return true;
            });

            // The fields are added in the same order as the title row, so each one lines up with
            // its row.Values index.
            excelData.Fields.Add(new ExcelField("کد شخص", false, "", null));
            excelData.Fields.Add(new ExcelField("بابت گروه", false, "", null));
            excelData.Fields.Add(new ExcelField("نام", true));
            excelData.Fields.Add(new ExcelField("نام خانوادگی", true));
            excelData.Fields.Add(new ExcelField("نام پدر", true));
            // Sex keeps only the two accepted letters; any other value is stored as empty.
            excelData.Fields.Add(new ExcelField("جنسیت", true, "", s =>
                {
                    if (s != "آ" && s != "خ")
                        return "";
                    return s;
                }));
            excelData.Fields.Add(new ExcelField("کد ملی", true));
            excelData.Fields.Add(new ExcelField("شماره شناسنامه", true));
            excelData.Fields.Add(new ExcelField("تلفن", true));
            excelData.Fields.Add(new ExcelField("همراه", true));
            excelData.Fields.Add(new ExcelField("نمابر", true));
            excelData.Fields.Add(new ExcelField("ایمیل", true));
            excelData.Fields.Add(new ExcelField("وضعیت تاهل", true, "", s =>
            {
                if (s != "م" && s != "م")
                    return "";
                return s;
            }));
            excelData.Fields.Add(new ExcelField("تاریخ تولد", true, "", null, ExcelDataType.Date, DateTime.Today));
            excelData.Fields.Add(new ExcelField("قوم و نژاد", true));
            excelData.Fields.Add(new ExcelField("بانک", true));
            excelData.Fields.Add(new ExcelField("شماره حساب", true));
            excelData.Fields.Add(new ExcelField("شماره کارت", true));
            excelData.Fields.Add(new ExcelField("شماره شبا", true));
            excelData.Fields.Add(new ExcelField("شماره بیمه", true));
            excelData.Fields.Add(new ExcelField("شماره پروانه", true));
            // Blood-group values are uppercased and kept only if they equal one of these eight
            // BloodTypes values; anything else becomes empty.
            var blood = new[] { BloodTypes.OPositive, BloodTypes.APositive, BloodTypes.BPositive, BloodTypes.ABPositive,
                BloodTypes.ONegative, BloodTypes.ANegative, BloodTypes.BNegative, BloodTypes.ABNegative };
            excelData.Fields.Add(new ExcelField("گروه خونی", true, "", s =>
            {
                s = s.ToUpper();
                if (!blood.Contains(s))
                    return "";
                return s;
            }));
            excelData.Fields.Add(new ExcelField("کد پستی", true));
            excelData.Fields.Add(new ExcelField("آدرس", true));
            excelData.Fields.Add(new ExcelField("خواندنی", true));

            // ShowDialog keeps the form modal, so ImportExcel returns only after the wizard is
            // closed.
            ExcelImportWizardForm excelImportWizardForm = new ExcelImportWizardForm(excelData);
            excelImportWizardForm.ShowDialog();
        }

        /// <summary>
        /// Column names of the People table that GetList reads, then the caption.
        /// </summary>
        public static SortItem[] SortItems = new[]
        {
            new SortItem("People.GroupName", "گروه", false), 
            new SortItem("People.Name", "کد", true),
            new SortItem("People.Birthday", "تاریخ تولد", true),
            new SortItem("People.LastName", "نام خانوادگی", true),
            new SortItem("People.FatherName", "نام پدر", true),
            new SortItem("People.FirstName", "نام", false),
            new SortItem("People.Address", "آدرس", false),
            new SortItem("People.Blood", "گروه خونی", true),
            new SortItem("People.Insurance", "شماره بیمه", false),
            new SortItem("People.BankName", "بانک", true),
            new SortItem("People.Email", "ایمیل", true),
            new SortItem("People.Fax", "نمابر", false),
            new SortItem("People.Mobile", "همراه", true),
            new SortItem("People.Tel", "تلفن", false),
            new SortItem("People.Economic", "شغل", true),
            new SortItem("People.Marital", "وضعیت تاهل", false),
            new SortItem("People.Sex", "جنسیت", false),
            new SortItem("People.PostalCode", "کد پستی", true),
            new SortItem("People.LicenceNo", "شماره پروانه", true),
            new SortItem("People.NationalCode", "کد ملی", true),
            new SortItem("People.BankNumber", "شماره حساب", false),
            new SortItem("People.ShSh", "شماره شناسنامه", false),
            new SortItem("People.BankCard", "شماره کارت", false),
            new SortItem("People.BankShaba", "شماره شبا", false),
            new SortItem("People.RegTime", "تاریخ ثبت", false),
            new SortItem("People.EditTime", "آخرین ویرایش", true),
        };
    }
}
