/*
 * Holds process-wide static settings. SetData fills the identity, database and display fields, and
 * it must run before any of them is read, since they stay null or zero until then. GetHistory
 * builds a release history laid out with tabs and newlines from the two per-version helpers. The
 * remaining arrays supply display names and empty SMS section and pattern lists.
 */
using System.Windows.Forms;
using System.IO;
using ValdaLor.Classes.Constants;
using ValdaLor.Classes;
using System.Drawing;
using ValdaLor.Code;
namespace ValdaLor.Code
{
    public class Spec
    {
        /// <summary>
        /// SetData sets both directory fields to the same executable folder.
        /// </summary>
        public static string CurrentDirectory;
        public static string CurrentDirectoryLocal;
        #region Basic
        public static string SoftwareName;
        public static string SoftwareNameFa;
        public static string SoftwareNameFa2;
        public static string SoftwareNameFaReport;
        public static string DBName;
        public static string PicDir;
        public static string ProductID;
        public static string PayID;
        public static string EncPass;
        public static string DBPass;
        public static bool IsPublic;
        public static bool IsServer;
        public static string SoftwareNameServer;
        public static string DBNameServer;
        public static string DBPassServer;
        public static string EncPassServer;

        public static string DBNameClient;
        public static string DBPassClient;
        public static string PublishDate;
        public static string Manager;
        public static string VersionType;
        public static Bitmap AboutLogo;
        public static Softwares Software;
        public static SoftwareGroups SoftwareGroup;
        public static float LoginFontSize;
        public static Color FormColor;

        /// <summary>
        /// Assigns every field in this region in one pass and returns the value it stored in
        /// EncPass, so a caller can take that value without reading the field. Calling it again
        /// resets any field changed since then back to these values.
        /// </summary>
        public static string SetData()
        {

            Spec.CurrentDirectory = Path.GetDirectoryName(Application.ExecutablePath);
            Spec.CurrentDirectoryLocal = Path.GetDirectoryName(Application.ExecutablePath);
            SoftwareGroup = SoftwareGroups.Tools;
            Software = Softwares.Password;
            SoftwareName = "EasyPassword";
            SoftwareNameFa = "";
            SoftwareNameFa2 = "";
            SoftwareNameFaReport = "";
            // This is set after SoftwareName so it copies the name just assigned; moved earlier,
            // it would copy the previous value, which is null on the first call.
            DBName = SoftwareName;
            PicDir = "";
            ProductID = "";
            PayID = "1";
            EncPass = "VALDALOR";
            DBPass = "valdalor";
            IsPublic = true;
            PublishDate = "Khordad 94";
            Manager = "";
            VersionType = "";

            AboutLogo = global::EasyPassword.Properties.Resources.EasyPassword_64;
            LoginFontSize = 20;
            FormColor = SoftwareColors.LightGreen;

            // Server and client names and passwords are set to empty strings here rather than left
            // null.
            IsServer = false;
            SoftwareNameServer = "";
            DBNameServer = "";
            DBPassServer = "";
            EncPassServer = "";

            //client
            DBNameClient = "";
            DBPassClient = "";
            return EncPass;
        }

        public static void InitSettings(TabControl tab)
        {
            // This removes the tab at index 7 (SMS) when there is one: with a shared database the
            // settings window has removed all its tabs. Tabs after it shift down by one, so any code
            // that reaches tabs by index must run before this call or allow for the shift.
            if (tab.TabPages.Count > 7)
                tab.TabPages.RemoveAt(7);
        }

        /// <summary>
        /// The output starts with PublishDate and Manager on one line. Then come the 1.1 rows, two
        /// tabs, and the 1.0 row, and it ends with a line of two tab-separated labels. The newest
        /// version comes first and the heading line comes last.
        /// </summary>
        public static string GetHistory()
        {
            string history = "";
            history += GetHistory_1_1();
            history += "\t\t" + GetHistory_1_0();
            return PublishDate + "\t\t" + Manager
                + "\n" + history + "\n" +
                "توضیحات" + "\t" + "نسخه";
        }

        /// <summary>
        /// Three newline-separated rows of two tab-separated columns; only the first row's second
        /// column holds a version number.
        /// </summary>
        public static string GetHistory_1_1()
        {
            return "بهینه سازی فایل صوتی" + "\t\t" + "1.1.0.0"
                + "\n" + "بهینه سازی محصولات" + "\t" + ""
                + "\n" + "هسته" + "\t\t" + "اولین نسخه نهایی تولید شده";
        }

        /// <summary>
        /// One row with the same column layout; GetHistory puts two tabs before it, straight after
        /// the last row above.
        /// </summary>
        public static string GetHistory_1_0()
        {
            return "هسته" + "\t\t" + "1.0";

        }
        #endregion

        #region for
        /// <summary>
        /// These three flags start false and, being static, are shared by the whole process.
        /// </summary>
        public static bool programUserLock = false;
        public static bool programUserInc = false;
        public static bool programUserDec = false;
        #endregion

        #region Factor Displays    
        /// <summary>
        /// The 91 entries are not in numeric-suffix order: suffixes 2 to 60 come first, then 66 to
        /// 91, then the one entry with no number, then 61 to 65. Code that looks up a name by index
        /// gets it by this position, not by its number.
        /// </summary>
        public static string[] DisplayFactorNames = new string[]
        {
            "شماره2",
            "شماره3",
            "شماره4",
            "شماره5",
            "شماره6",
            "شماره7",
            "شماره8",
            "شماره9",
            "شماره10",
            "شماره11",
            "شماره12",
            "شماره13",
            "شماره14",
            "شماره15",
            "شماره16",
            "شماره17",
            "شماره18",
            "شماره19",
            "شماره20",
            "شماره21",
            "شماره22",
            "شماره23",
            "شماره24",
            "شماره25",
            "شماره26",
            "شماره27",
            "شماره28",
            "شماره29",
            "شماره30",
            "شماره31",
            "شماره32",
            "شماره33",
            "شماره34",
            "شماره35",
            "شماره36",
            "شماره37",
            "شماره38",
            "شماره39",
            "شماره40",
            "شماره41",
            "شماره42",
            "شماره43",
            "شماره44",
            "شماره45",
            "شماره46",
            "شماره47",
            "شماره48",
            "شماره49",
            "شماره50",
            "شماره51",
            "شماره52",
            "شماره53",
            "شماره54",
            "شماره55",
            "شماره56",
            "شماره57",
            "شماره58",
            "شماره59",
            "شماره60",
            "شماره66",
            "شماره67",
            "شماره68",
            "شماره69",
            "شماره70",
            "شماره71",
            "شماره72",
            "شماره73",
            "شماره74",
            "شماره75",
            "شماره76",
            "شماره77",
            "شماره78",
            "شماره79",
            "شماره80",
            "شماره81",
            "شماره82",
            "شماره83",
            "شماره84",
            "شماره85",
            "شماره86",
            "شماره87",
            "شماره88",
            "شماره89",
            "شماره90",
            "شماره91",
            "عنوان",
            "شماره61",
            "شماره62",
            "شماره63",
            "شماره64",
            "شماره65",
        };

        #endregion

        #region SMS 
        /// <summary>
        /// This array is empty, so any loop over it does nothing and any index into it throws.
        /// </summary>
        public static SMSSection[] SMSSectionList = new SMSSection[]
        {
        };
        #endregion

        #region Factor Patterns
        /// <summary>
        /// This array is also empty, with the same effect on loops and indexing.
        /// </summary>
        public static Pattern[] FactorPatternsList = new Pattern[]
        {
        };
        #endregion
    }
}
