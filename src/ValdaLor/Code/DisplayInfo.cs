/*
 * Loads the application's settings from the DisplayInfo table into public fields and writes them
 * back. Read walks a data reader row by row, taking the first column of each row. It splits
 * several packed text values on '#', spaces, '|' or Utils.SepRows into strings, fonts, colours,
 * dates and 91 integer display switches. Save, SaveValues, SaveBackup and SaveLastCheckUpdate each
 * open the shared DbHelper.ServerConnection through Utils.OpenConnection, update one or more
 * columns in the packed layout Read expects, and close the connection. SaveValues then calls Read
 * again, so the typed fields follow the stored text. Fields keep their initial values until Read
 * runs, and Read throws on any value it cannot parse outside its try blocks.
 */
using ValdaLor.Controls;
using DataAccess;
using Formatting;
using Reporting;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;

namespace ValdaLor.Code
{
    /// <summary>
    /// اطلاعات تنظیمات نرم افزار
    /// </summary>
    public class DisplayInfo
    {
        /// <summary>
        /// خواندن اطلاعات تنظیمات نرم افزار
        /// </summary>
        public void Read()
        {
            // The '#' separator is shared by the backup row, the background row, the font rows and
            // the rounding row.
            char[] sep = new char[] { '#' };
            Utils.OpenConnection();
            var rd = new OleDbCommand(Statements.SelectDisplayInfo, DbHelper.ServerConnection).ExecuteReader();
            // Each rd.Read() moves to the next row and rd[0] takes that row's first column, so the
            // select must return its rows in exactly the order this method consumes them: name,
            // tel, address, fonts, backup, rounding, currency, ConstDesc, lines, switches, codes,
            // signs, background, last update check, software font, search count, tax and extra
            // fonts. The result of rd.Read() is not checked, so a missing row makes rd[0] throw.
            rd.Read();
            NameText = rd[0].ToString();
            rd.Read();
            TelText = rd[0].ToString();
            rd.Read();
            AddressText = rd[0].ToString();
            rd.Read();
            FontText = rd[0].ToString();
            rd.Read();
            // The backup row holds three '#' parts. For example, "True#7#D:\Bak" gives BackupAuto
            // true, BackupDays 7 and BackupPath "D:\Bak". Fewer than three parts, or a part that
            // does not parse, throws. The same row carries the last backup date in its second
            // column.
            string[] s = rd[0].ToString().Split(sep);
            BackupAuto = bool.Parse(s[0]);
            BackupDays = int.Parse(s[1]);
            BackupPath = s[2];
            try
            {
                // A null or empty second column, or any exception while reading or parsing it,
                // gives the fixed default date, so a bad last-backup value never stops Read.
                LastBackup = rd[1] == DBNull.Value || string.IsNullOrEmpty(rd[1].ToString()) ?
                    new DateTime(2017, 1, 1) : PersianCalendarHelper.ParseDateOrDefault(rd[1].ToString());
            }
            catch { LastBackup = new DateTime(2017, 1, 1); }
            rd.Read();
            RoundText = rd[0].ToString();
            rd.Read();
            Currency = rd[0].ToString();
            // The value is assigned through the type name, so it sets CurrencyLabel's shared
            // Currency member again on each Read.
            CurrencyLabel.Currency = Currency;
            rd.Read();
            ConstDesc = rd[0].ToString();
            rd.Read();
            // The lines row is separated by spaces. The first three parts become Line joined with
            // '|', so "1 0 1" gives "1|0|1". Only when at least seven parts exist do parts 3 to 6
            // replace the four colour strings; otherwise the colours keep their current values.
            // Fewer than three parts throws. The colour defaults use '|' rather than spaces, so
            // they survive Save writing them back into this space-separated row.
            string[] lines = rd[0].ToString().Split(' ');
            Line = lines[0] + "|" + lines[1] + "|" + lines[2];
            if (lines.Length >= 7)
            {
                BackColorTitle = lines[3];
                BackColorHeader = lines[4];
                BackColorOdd = lines[5];
                BackColorEven = lines[6];
            }
            rd.Read();
            // The switch text is kept as a string until after the reader closes and is parsed into
            // ShowValues further down.
            string vals = rd[0].ToString();
            rd.Read();
            // The codes row needs at least four parts split on Utils.SepRows. SellerText changes
            // only when a fifth part exists. Save joins all five with SepRows[0], which gives back
            // this layout.
            string[] coders = rd[0].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            PostalCodeText = coders[0];
            NationalCodeText = coders[1];
            ShShText = coders[2];
            EconomicalCodeText = coders[3];
            if (coders.Length > 4)
            {
                SellerText = coders[4];
            }
            rd.Read();
            // Part 0 of the signs row is the count, and parts 1 to 8 fill the eight SignList
            // slots, so the row needs at least nine parts. Save writes the count followed by all
            // eight names with the same separator.
            string[] signs = rd[0].ToString().Split(Utils.SepRows, StringSplitOptions.None);
            SignCount = int.Parse(signs[0]);
            for (int i = 0; i < 8; i++)
            {
                SignList[i] = signs[i + 1];
            }
            try
            {
                // The background row holds five '#' parts: index, red, green, blue and layout
                // index. Alpha is not stored and is always set to 255.
                rd.Read();
                var ar = rd[0].ToString().Split(sep);
                BackgroundIndex = int.Parse(ar[0]);
                BackgroundColor = Color.FromArgb(255,
                            int.Parse(ar[1]), int.Parse(ar[2]), int.Parse(ar[3]));
                BackgroundLayoutIndex = int.Parse(ar[4]);
            }
            catch
            {
                // On any failure in the try block, the fixed fallback gives index 0, colour
                // (255,192,255,224) and layout 0.
                var ar = "0#192#255#224#0".Split(sep);
                BackgroundIndex = int.Parse(ar[0]);
                BackgroundColor = Color.FromArgb(255,
                            int.Parse(ar[1]), int.Parse(ar[2]), int.Parse(ar[3]));
                BackgroundLayoutIndex = int.Parse(ar[4]);
                if (DbHelper.ServerConnection.State == ConnectionState.Open)
                {
                    // When the connection is still open, a DInfBackground Text(255) column is
                    // added. Save's UPDATE names that column.
                    DbHelper.ExecuteCommand("ALTER TABLE DisplayInfo ADD COLUMN DInfBackground Text(255)");
                }
            }
            rd.Read();
            // The last update check is parsed the same way as the last backup date, but outside
            // any try block.
            LastCheckUpdate = PersianCalendarHelper.ParseDateOrDefault(rd[0].ToString());
            rd.Read();
            SoftwareFontIndex = int.Parse(rd[0].ToString());
            // The stored index is turned into a Font by Utils.GetSoftwareFont, replacing the
            // initial SoftwareFont.
            SoftwareFont = Utils.GetSoftwareFont(SoftwareFontIndex);
            rd.Read();
            // int.Parse throws on an empty or non-numeric value, and so does the same call on the
            // software font index above.
            SearchCount = int.Parse(rd[0].ToString());
            rd.Read();
            TaxText = rd[0].ToString();
            rd.Read();
            ExtraFontText = rd[0].ToString();
            // The reader and the connection are closed here. Everything below only parses text
            // already read.
            rd.Close();
            DbHelper.ServerConnection.Close();
            // FontText must split into at least 19 '#' parts: parts 0 to 14 are fonts, 15 to 17
            // are LogoSizeA4, LogoSizeA5 and LogoSizeFish, and 18 is FishWidth.
            string[] fonts = FontText.Split(sep);
            for (int i = 0; i < 15; i++)
            {
                // The index into fonts sits inside the try, so a missing or unparsable font part
                // falls back to Tahoma 10 instead of throwing.
                try { Fonts[i] = ReceiptFormatter.ParseFont(fonts[i]); }
                catch { Fonts[i] = new Font("Tahoma", 10); }
            }
            // These four indexes are outside any try, so FontText with fewer than 19 parts throws
            // here.
            LogoSizeA4 = fonts[15];
            LogoSizeA5 = fonts[16];
            LogoSizeFish = fonts[17];
            FishWidth = fonts[18];
            // The three extra fonts use the same fallback. None of the save methods here write
            // this row.
            string[] fonts2 = ExtraFontText.Split(sep);
            for (int i = 0; i < 3; i++)
            {
                try { ExtraFonts[i] = ReceiptFormatter.ParseFont(fonts2[i]); }
                catch { ExtraFonts[i] = new Font("Tahoma", 10); }
            }
            // The rounding row holds two '#' parts. For example, "1000#100" gives FormatMoney 1000
            // and FormatValue 100.
            string[] rounds = RoundText.Split(sep);
            FormatMoney = int.Parse(rounds[0]);
            FormatValue = int.Parse(rounds[1]);
            // The switch indexes below are fixed positions from 0 to 90. Save writes the same
            // fields in the same order, so any new switch must be appended at the end of both
            // lists, never inserted in the middle. A stored field with fewer than 91 parts makes
            // int.Parse or the index throw. Save and SaveValues join the parts with '|'.
            ShowValues = vals.Split('|');
            //---Factor---
            Logo = int.Parse(ShowValues[0]);
            Name = int.Parse(ShowValues[1]);
            Tel = int.Parse(ShowValues[2]);
            Address = int.Parse(ShowValues[3]);
            FactorGroup = int.Parse(ShowValues[4]);
            FactorSubGroup = int.Parse(ShowValues[5]);
            FactorSerial = int.Parse(ShowValues[6]);
            FactorSign = int.Parse(ShowValues[7]);
            PrintDate = int.Parse(ShowValues[8]);
            FactorProductCode = int.Parse(ShowValues[9]);
            // AutoUpdate sits at index 10 between the product code and number switches, and Save
            // writes it at the same position.
            AutoUpdate = int.Parse(ShowValues[10]);
            FactorNumber = int.Parse(ShowValues[11]);
            FactorDate = int.Parse(ShowValues[12]);
            FactorTel = int.Parse(ShowValues[13]);
            FactorAddress = int.Parse(ShowValues[14]);
            FactorRow = int.Parse(ShowValues[15]);
            FactorUnit = int.Parse(ShowValues[16]);
            FactorCount = int.Parse(ShowValues[17]);
            FactorAmountFi = int.Parse(ShowValues[18]);
            FactorAmountLetter = int.Parse(ShowValues[19]);
            FactorDebtor = int.Parse(ShowValues[20]);
            FactorDebtorLetter = int.Parse(ShowValues[21]);
            FactorDesc = int.Parse(ShowValues[22]);
            FactorDeliveryLoc = int.Parse(ShowValues[23]);
            FactorEarnest = int.Parse(ShowValues[24]);
            FactorEarnestLetter = int.Parse(ShowValues[25]);
            FactorUserFullName = int.Parse(ShowValues[26]);
            FactorTableName = int.Parse(ShowValues[27]);
            FactorTableNo = int.Parse(ShowValues[28]);
            FactorStartTime = int.Parse(ShowValues[29]);
            FactorEndTime = int.Parse(ShowValues[30]);
            FactorDuration = int.Parse(ShowValues[31]);
            FactorSelectGroup = int.Parse(ShowValues[32]);
            FactorSelectSub = int.Parse(ShowValues[33]);
            DocCode = int.Parse(ShowValues[34]);
            DocDate = int.Parse(ShowValues[35]);
            DocTel = int.Parse(ShowValues[36]);
            DocAddress = int.Parse(ShowValues[37]);
            DocAccountName = int.Parse(ShowValues[38]);
            DocDesc = int.Parse(ShowValues[39]);
            DocAmountLetter = int.Parse(ShowValues[40]);
            DocSign = int.Parse(ShowValues[41]);
            FactorConstDesc = int.Parse(ShowValues[42]);
            FactorSignPic = int.Parse(ShowValues[43]);
            FactorServiceName = int.Parse(ShowValues[44]);
            FactorServiceCount = int.Parse(ShowValues[45]);
            FactorServiceFi = int.Parse(ShowValues[46]);
            //---Person---
            PersonCode = int.Parse(ShowValues[47]);
            PersonFatherName = int.Parse(ShowValues[48]);
            PersonMelliCode = int.Parse(ShowValues[49]);
            PersonShSh = int.Parse(ShowValues[50]);
            PersonJob = int.Parse(ShowValues[51]);
            PersonPic = int.Parse(ShowValues[52]);
            PersonAccount = int.Parse(ShowValues[53]);
            PersonCard = int.Parse(ShowValues[54]);
            PersonBank = int.Parse(ShowValues[55]);
            //---Person Work---
            WorkInc = int.Parse(ShowValues[56]);
            WorkDec = int.Parse(ShowValues[57]);
            WorkHoliday = int.Parse(ShowValues[58]);
            WorkAbsence = int.Parse(ShowValues[59]);
            WorkMission = int.Parse(ShowValues[60]);
            WorkVacation = int.Parse(ShowValues[61]);
            WorkVacationYear = int.Parse(ShowValues[62]);
            WorkVacationRemained = int.Parse(ShowValues[63]);
            LoanRemained = int.Parse(ShowValues[64]);
            //---Language---
            NumberLanguage = int.Parse(ShowValues[65]);
            DateLanguage = int.Parse(ShowValues[66]);            
            //---Main---
            PaperSize = int.Parse(ShowValues[67]);
            ShowMobile = int.Parse(ShowValues[68]);
            AutoStore = int.Parse(ShowValues[69]);
            ShowYourProfit = int.Parse(ShowValues[70]);
            DiscountUnit = int.Parse(ShowValues[71]);
            ShopPrice = int.Parse(ShowValues[72]);
            FactorA4 = int.Parse(ShowValues[73]);
            FactorA5 = int.Parse(ShowValues[74]);
            FactorRoll = int.Parse(ShowValues[75]);
            FactorRasmi = int.Parse(ShowValues[76]);
            ToolbarImageSize = int.Parse(ShowValues[77]);
            MainToolbarImageSize = int.Parse(ShowValues[78]);
            EnterDateLanguage = int.Parse(ShowValues[79]);
            FactorMobile = int.Parse(ShowValues[80]);
            FactorFinance = int.Parse(ShowValues[81]);
            FactorFinanceDebtor = int.Parse(ShowValues[82]);
            ProductAmountError = int.Parse(ShowValues[83]);
            PrintDateColor = int.Parse(ShowValues[84]);
            ShowPercent = int.Parse(ShowValues[85]);
            PersonSeparation = int.Parse(ShowValues[86]);
            SimilarProduct = int.Parse(ShowValues[87]);
            PersonCount = int.Parse(ShowValues[88]);
            PreDebtor = int.Parse(ShowValues[89]);
            // Index 90 is the last switch read, and AutoSizeList is also the final term of Save's
            // string.
            AutoSizeList = int.Parse(ShowValues[90]);
        }
        /// <summary>
        /// ذخیره مقادیر در فیلد 
        /// </summary>
        public void SaveValues()
        {
            Utils.OpenConnection();
            string showVals = "";
            // A '|' is appended after every item, including the last, so the stored text ends with
            // a separator. Read keeps the empty trailing parts in ShowValues but parses only
            // indexes 0 to 90.
            foreach (var item in ShowValues)
            {
                showVals+= item + "|";
            }
            // OleDb binds parameters by position, not by name, so the single "?" placeholder takes
            // the single value added.
            var cmd = new OleDbCommand("UPDATE DisplayInfo SET DInfShow = ?", DbHelper.ServerConnection);
            cmd.Parameters.AddWithValue("?", showVals);
            cmd.ExecuteNonQuery();
            DbHelper.ServerConnection.Close();
            // Read reloads every field from the database, so the int switches pick up the edited
            // ShowValues entries. Any unsaved change to other fields is replaced by the stored
            // values.
            Read();
        }
        /// <summary>
        /// ذخیره اطلاعات نمایش در فیلدها
        /// </summary>
        public void Save()
        {
            Utils.OpenConnection();
            // Save builds the switch string in index order from Logo at 0 to AutoSizeList at 90.
            // Omitting or swapping a term shifts every later index that Read parses.
            string vals =
                Logo + "|" + Name + "|" + Tel + "|" + Address
                + "|" + FactorGroup + "|" + FactorSubGroup + "|" + FactorSerial
                + "|" + FactorSign + "|" + PrintDate + "|" + FactorProductCode + "|" + AutoUpdate
                + "|" + FactorNumber + "|" + FactorDate + "|" + FactorTel + "|" + FactorAddress
                + "|" + FactorRow + "|" + FactorUnit + "|" + FactorCount
                + "|" + FactorAmountFi + "|" + FactorAmountLetter + "|" + FactorDebtor
                + "|" + FactorDebtorLetter + "|" + FactorDesc + "|" + FactorDeliveryLoc
                + "|" + FactorEarnest + "|" + FactorEarnestLetter 
                + "|" + FactorUserFullName + "|" + FactorTableName + "|" + FactorTableNo
                + "|" + FactorStartTime + "|" + FactorEndTime + "|" + FactorDuration
                + "|" + FactorSelectGroup + "|" + FactorSelectSub
                + "|" + DocCode + "|" + DocDate + "|" + DocTel + "|" + DocAddress
                + "|" + DocAccountName + "|" + DocDesc + "|" + DocAmountLetter + "|" + DocSign
                + "|" + FactorConstDesc + "|" + FactorSignPic 
                + "|" + FactorServiceName + "|" + FactorServiceCount + "|" + FactorServiceFi
                + "|" + PersonCode + "|" + PersonFatherName + "|" + PersonMelliCode
                + "|" + PersonShSh + "|" + PersonJob + "|" + PersonPic + "|" + PersonAccount
                + "|" + PersonCard + "|" + PersonBank + "|" + WorkInc + "|" + WorkDec
                + "|" + WorkHoliday + "|" + WorkAbsence + "|" + WorkMission
                + "|" + WorkVacation + "|" + WorkVacationYear + "|" + WorkVacationRemained
                + "|" + LoanRemained + "|" + NumberLanguage + "|" + DateLanguage + "|" + PaperSize + "|" + ShowMobile
                + "|" + AutoStore + "|" + ShowYourProfit + "|" + DiscountUnit
                + "|" + ShopPrice + "|" + FactorA4 + "|" + FactorA5 + "|" + FactorRoll
                + "|" + FactorRasmi + "|" + ToolbarImageSize + "|" + MainToolbarImageSize 
                + "|" + EnterDateLanguage + "|" + FactorMobile + "|" + FactorFinance 
                + "|" + FactorFinanceDebtor + "|" + ProductAmountError
                + "|" + PrintDateColor + "|" + ShowPercent
                + "|" + PersonSeparation + "|" + SimilarProduct + "|" + PersonCount 
                + "|" + PreDebtor + "|" + AutoSizeList;
            // The 50 extra separators leave empty parts beyond index 90, which Read does not
            // parse.
            for (int i = 0; i < 50; i++)
            {
                vals += "|";
            }
            // Save does not call Read afterwards, so ShowValues keeps the text from the last Read
            // until Read runs again.
            DbHelper.ExecuteCommand("UPDATE DisplayInfo SET DInfShow = '" + vals + "'");
            // The texts, fonts, colours and background of the settings window, each in the form Read parses.
            var cmd = new OleDbCommand("UPDATE DisplayInfo SET DInfName = ?, DInfTel = ?, DInfAddress = ?, DInfFont = ?, DInfCurrency = ?, DInfConstDesc = ?,"
                + " DInfLine = ?, DInfCoders = ?, DInfSigns = ?, DInfBackground = ?, DInfSoftwareFont = ?", DbHelper.ServerConnection);
            // FontConverter.ConvertToInvariantString gives culture-independent font text. The
            // fifteen fonts are joined with '#' and followed by the three logo sizes and
            // FishWidth, giving the 19-part layout Read splits.
            FontConverter fc = new FontConverter();
            // Because OleDb binds positionally, the values must follow the order of the '?'
            // placeholders in the SQL: name, tel, address, fonts, currency, ConstDesc, lines,
            // codes, signs, background and software font. The backup, rounding, update-check,
            // search-count, tax and extra-font rows are not written here.
            foreach (object value in new object[] { NameText, TelText, AddressText,
                string.Join("#", Array.ConvertAll(Fonts, f => fc.ConvertToInvariantString(f))) + "#" + LogoSizeA4 + "#" + LogoSizeA5 + "#" + LogoSizeFish + "#" + FishWidth,
                Currency, ConstDesc, Line.Replace('|', ' ') + " " + BackColorTitle + " " + BackColorHeader + " " + BackColorOdd + " " + BackColorEven,
                string.Join(Utils.SepRows[0], PostalCodeText, NationalCodeText, ShShText, EconomicalCodeText, SellerText),
                SignCount + Utils.SepRows[0] + string.Join(Utils.SepRows[0], SignList),
                BackgroundIndex + "#" + BackgroundColor.R + "#" + BackgroundColor.G + "#" + BackgroundColor.B + "#" + BackgroundLayoutIndex,
                SoftwareFontIndex.ToString() })
            {
                cmd.Parameters.AddWithValue("?", value);
            }
            cmd.ExecuteNonQuery();
            DbHelper.ServerConnection.Close();
        }
        /// <summary>
        /// ذخیره تنظیمات پشتیبان گیری خودکار: the row that Read splits into BackupAuto, BackupDays
        /// and BackupPath, with LastBackup in the text form Read parses.
        /// </summary>
        public void SaveBackup()
        {
            Utils.OpenConnection();
            var cmd = new OleDbCommand("UPDATE DisplayInfo SET DInfBackup = ?, DInfLastBackup = ?", DbHelper.ServerConnection);
            // bool.ToString gives "True" or "False", which bool.Parse in Read accepts, so the
            // three '#' parts round-trip.
            cmd.Parameters.AddWithValue("?", BackupAuto + "#" + BackupDays + "#" + BackupPath);
            // The date is written with FormatMonthDayYear, the text form that ParseDateOrDefault
            // reads back in Read.
            cmd.Parameters.AddWithValue("?", PersianCalendarHelper.FormatMonthDayYear(LastBackup));
            cmd.ExecuteNonQuery();
            DbHelper.ServerConnection.Close();
        }
        /// <summary>
        /// The date of the last automatic update check, in the text form Read parses.
        /// </summary>
        public void SaveLastCheckUpdate()
        {
            Utils.OpenConnection();
            var cmd = new OleDbCommand("UPDATE DisplayInfo SET DInfLastCheckUpdate = ?", DbHelper.ServerConnection);
            // The date uses the same formatter as LastBackup, which Read parses back with
            // ParseDateOrDefault.
            cmd.Parameters.AddWithValue("?", PersianCalendarHelper.FormatMonthDayYear(LastCheckUpdate));
            cmd.ExecuteNonQuery();
            DbHelper.ServerConnection.Close();
        }
        /// <summary>
        /// تصاویر پس زمینه
        /// </summary>
        public static Bitmap[] Backgrounds = new Bitmap[] {
            EasyPassword.Properties.Resources.Back_BlueDark,EasyPassword.Properties.Resources.Back_BlueLight
            ,EasyPassword.Properties.Resources.Back_RedDark,EasyPassword.Properties.Resources.Back_RedLight
            ,EasyPassword.Properties.Resources.Back_GreenDark,EasyPassword.Properties.Resources.Back_GreenLight
            ,EasyPassword.Properties.Resources.Back_GrayDark,EasyPassword.Properties.Resources.Back_GrayLight
            ,EasyPassword.Properties.Resources.Back_PurpleDark,EasyPassword.Properties.Resources.Back_PurpleLight
            ,EasyPassword.Properties.Resources.Back_PinkDark,EasyPassword.Properties.Resources.Back_PinkLight
            ,EasyPassword.Properties.Resources.Back_BrownDark,EasyPassword.Properties.Resources.Back_BrownLight
        };

        /// <summary>
        /// مقادیر نمایش
        /// </summary>
        public string[] ShowValues;
        /// <summary>
        /// TaxText is filled from the row after the search count. None of the save methods here
        /// write it.
        /// </summary>
        public string TaxText = "";
        /// <summary>
        /// اتخاب فونت برای قسمت های مهم نرم افزار
        /// </summary>
        public Font SoftwareFont = new Font(StringEnc.Decrypt("hgOFA+UGTTwzjV83WhIIBtX")
            , 9, FontStyle.Regular);
        /// <summary>
        /// نام فروشنده
        /// </summary>
        public string NameText = "";
        /// <summary>
        /// تلفن رابط
        /// </summary>
        public string TelText = "";
        /// <summary>
        /// آدرس رابط
        /// </summary>
        public string AddressText = "";
        /// <summary>
        /// کد پستی
        /// </summary>
        public string PostalCodeText = "";
        /// <summary>
        /// کد ملی
        /// </summary>
        public string NationalCodeText = "";
        /// <summary>
        /// شماره شناسنامه
        /// </summary>
        public string ShShText = "";
        /// <summary>
        /// کد اقتصادی
        /// </summary>
        public string EconomicalCodeText = "";
        /// <summary>
        /// فروشنده عضو اصلی فروشگاه ها و نمایشگاه های عرضه کالای ایرانی
        /// </summary>
        public string SellerText = "";
        /// <summary>
        /// تعداد امضاهای فاکتور
        /// </summary>
        public int SignCount = 2;
        /// <summary>
        /// نام امضاهای فاکتور
        /// </summary>
        public string[] SignList = new string[8];
        /// <summary>
        /// اندازه کاغذ چاپ 1=باریک  2=عریض  3=رول
        /// </summary>
        public int PaperSize = 2;
        /// <summary>
        /// فونت ها و اندازه های صفحات بصورت متن
        /// </summary>
        public string FontText = "";
        /// <summary>
        /// فونت های صفحات
        /// </summary>
        public Font[] Fonts = new Font[15];
        /// <summary>
        /// فونت های بخش های اضافه
        /// </summary>
        public string ExtraFontText = "";
        /// <summary>
        /// فونت های بخش های اضافه
        /// </summary>
        public Font[] ExtraFonts = new Font[3];
        /// <summary>
        /// عرض لوگو در فاکتوراصلی
        /// </summary>
        public string LogoSizeA4 = "268";
        /// <summary>
        /// عرض لوگو در فاکتور وزیری
        /// </summary>
        public string LogoSizeA5 = "145";
        /// <summary>
        /// عرض لوگو در فیش
        /// </summary>
        public string LogoSizeFish = "";
        /// <summary>
        /// عرض فیش
        /// </summary>
        public string FishWidth = "";
        /// <summary>
        /// متن تعدادگرد کردن به توان
        /// </summary>
        public string RoundText = "";
        /// <summary>
        /// توان فرمت پولی
        /// </summary>
        public int FormatMoney = 1000;
        /// <summary>
        /// توان فرمت مقدار
        /// </summary>
        public int FormatValue = 1000;
        /// <summary>
        /// واحد پول
        /// </summary>
        public string Currency = "";
        /// <summary>
        /// متن پایانی فاکتور
        /// </summary>
        public string ConstDesc = "";
        /// <summary>
        /// خطوط چاپ
        /// </summary>
        public string Line = "";
        /// <summary>
        /// رنگ پس زمینه ردیف عنوان
        /// </summary>
        public string BackColorTitle = "64|64|64";
        /// <summary>
        /// رنگ پس زمینه سرطایتل
        /// </summary>
        public string BackColorHeader = "224|240|192";
        /// <summary>
        /// رنگ پس زمینه ردیف های فرد
        /// </summary>
        public string BackColorOdd = "255|255|255";
        /// <summary>
        /// رنگ پس زمینه ردیف های زوج
        /// </summary>
        public string BackColorEven = "224|240|255";
        /// <summary>
        /// برنامه ریزی پشتیباگیری خودکار
        /// </summary>
        public bool BackupAuto;
        /// <summary>
        /// مدت زمان بین پشتیبان گیری
        /// </summary>
        public int BackupDays = 1;
        /// <summary>
        /// مسیر پشتیبان گیری
        /// </summary>
        public string BackupPath = @"C:\Backup";
        /// <summary>
        /// AutoSizeList is switch index 90. Like the other switches it starts at 2 and keeps that
        /// value until Read parses the stored text.
        /// </summary>
        public int AutoSizeList = 2;

        //---Factor---
        public int Logo = 2, Name = 2, Tel = 2, Address = 2,
            PrintDate = 2, AutoUpdate = 2, FactorNumber = 2, FactorDate = 2,
            FactorTel = 2, FactorMobile = 2,
        FactorAddress = 2, FactorRow = 2, FactorProductCode = 2
        , FactorUnit = 2, FactorCount = 2, FactorAmountFi = 2,
            FactorGroup = 2, FactorSubGroup = 2, FactorSerial = 2,
            FactorAmountLetter = 2, FactorDebtor = 2,
            FactorDebtorLetter = 2, FactorDesc = 2, FactorSign = 2, FactorDeliveryLoc = 2
            , FactorEarnest = 2, FactorEarnestLetter = 2
            , FactorUserFullName = 2, FactorTableName = 2, FactorTableNo = 2
            , FactorStartTime = 2, FactorEndTime = 2, FactorDuration = 2
            , FactorSelectGroup = 2, FactorSelectSub = 2
            , DocCode = 2, DocDate = 2, DocTel = 2, DocAddress = 2,
            DocAccountName = 2, DocDesc = 2,
            DocAmountLetter = 2, DocSign = 2, FactorConstDesc = 2, FactorSignPic = 2
            , FactorServiceName = 2, FactorServiceCount = 2, FactorServiceFi = 2
            , PersonCode = 2, PersonFatherName = 2, PersonMelliCode = 2
            , PersonShSh = 2, PersonJob = 2, PersonPic = 2, PersonAccount = 2
            , PersonCard = 2, PersonBank = 2, WorkInc = 2, WorkDec = 2
            , WorkHoliday = 2, WorkAbsence = 2, WorkMission = 2
            , WorkVacation = 2, WorkVacationYear = 2, WorkVacationRemained = 2
            , LoanRemained = 2, NumberLanguage = 2, DateLanguage = 2
            , EnterDateLanguage = 2
            , ShowMobile = 2, AutoStore = 2, ShowYourProfit = 2
            , DiscountUnit = 2, ShopPrice = 2, FactorA4 = 2
            , FactorA5 = 2, FactorRoll = 2, FactorRasmi = 2
            , FactorFinance = 2, FactorFinanceDebtor = 2, ProductAmountError = 2
            , ShowPercent = 2, PersonSeparation = 2, SimilarProduct = 2,
            PersonCount = 2, PreDebtor = 2, ToolbarImageSize = 2, MainToolbarImageSize = 2
            , PrintDateColor = 2;
        /// <summary>
        /// آخرین به روز رسانی
        /// </summary>
        public DateTime LastCheckUpdate, LastBackup;
        /// <summary>
        /// فونت نرم افزار
        /// </summary>
        public int SoftwareFontIndex;
        /// <summary>
        /// تعداد کالای مشابه
        /// </summary>
        public int SearchCount;
        /// <summary>
        /// شاخص زمینه
        /// </summary>
        public int BackgroundIndex;
        /// <summary>
        /// رنگ پس زمینه
        /// </summary>
        public Color BackgroundColor;
        /// <summary>
        /// شاخص چیدمان تصویر زمینه
        /// </summary>
        public int BackgroundLayoutIndex;
    }
}
