namespace EasyPassword.Properties {
    /// <summary>
    ///   اداره منبع از روش نوع قوی .
    /// </summary>
    // این کلاس به طور خودکار با ابزار مانند ResGen یا Visual Studio تولید شده است.
    // برای اضافه کردن یا حذف یک عضو فایل .ResX خود را ویرایش کرده و سپس دوباره ResGen
    // را با گزینه /str اجرا کنید یا پروژه VS خود را مجدداً تولید کنید.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EasyPassword.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap Add_13 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(906216319 << 2 ^ -670321426),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap AddCircle_32 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-368004236 ^ -367785386),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Asterrisk {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1979091564 ^ 1978807122),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_BlueDark {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1634455419 ^ 1634694703),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_BlueLight {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-1896922904 ^ 1897137765),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_BrownDark {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(819035104 ^ 819315314),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_BrownLight {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-524828911 + -901011883) ^ -1425548076),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_GrayDark {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-861164173 ^ -860941145),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_GrayLight {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1421365231 ^ -1421669917),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_GreenDark {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(766531761 ^ 766829219),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_GreenLight {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(398711541 >> 5 ^ 12231909),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_PinkDark {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1110849766 << 1 ^ 2073506912),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_PinkLight {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1224895427 >> 1 ^ 612732819),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_PurpleDark {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1354016293 >> 1 ^ 677308800),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_PurpleLight {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(128162586 ^ 128393646),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_RedDark {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1306944704 ^ 1306713624),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Back_RedLight {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1354016293 >> 1 ^ 677308902),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Bank_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1270331091 ^ 1270025665),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Bank_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-1896922904 ^ 1897137203),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Calculator_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(2037260198 ^ 2037032080),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Cancel_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-(-1146267432)) ^ 1146494076),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap CircleBlue {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-(-1447488025)) ^ 1447186803),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap CircleGray {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1849583701 ^ 137342489 ^ -1712684496),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap CircleGreen {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(398711541 >> 5 ^ 12232013),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap CircleWhite {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1229916517 ^ -1229697745),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap CloseWhite_10 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~146699148 ^ -146458691),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Icon Coach {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-268296001 ^ 268002476),



    resourceCulture);



                return ((System.Drawing.Icon)(obj));


            }
        }


        internal static System.Drawing.Bitmap Coin_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-(450057009)) ^ -450357451),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Coin_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-815251784 ^ 814972235),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Comment_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1031111886 << 1 ^ 2062529922),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Comment_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(259677092 ^ 259975058),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap CommentAnswer_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(114088075 ^ 113796293),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap CommentAnswer_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-529548214 ^ 437134599 ^ -94034625),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Database_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-163864364 >> 6 ^ -2338283),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Database_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-1686282297 ^ 1686510728),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap down_1_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-1686282297 ^ 1686510834),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Easy2048_64 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1153811401 ^ 1153531689),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap EasyBack {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1917074654 ^ -1916829736),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap EasyPassword_64 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-602194264 ^ -1539734099 ^ 2015757835),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap ValdaLor_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1031883586 ^ -1032189554),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap ValdaLor_64 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1933522329 << 4 ^ -871883974),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap EasyTetris_64 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-815251784 ^ 814971939),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Error {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1520661282 ^ 1520946848),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap ES_White_128 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-313875277 << 6 ^ 1387106640),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Excel_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-815251784 ^ 814972139),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Exclamation {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-(1087322571)) ^ -1087079435),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Exit_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1755215059 << 2 ^ 1568837998),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderAdd_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1364691428 ^ -1364407312),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderCancel_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~146699148 ^ -146460037),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderDelete_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-1913044154 + -1042911364) ^ 1338707176),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderDown_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-667575656 ^ -667867948),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderEdit_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-560981415 ^ -560683981),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderExcel_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1950072872 ^ -1950318256),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderFishPrint_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1153811401 ^ 1153531233),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderPass_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(766531761 ^ 766830177),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderPrint_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~146699148 ^ -146460003),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap FolderReport_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1364691428 ^ -1364408046),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap GameClub_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1009264865 >> 4 ^ 63323582),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Hand {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-1456878004 ^ 1456639737),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap InfoBlue_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1192190620 ^ -1191960014),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Information {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(1896563031 - 681020020) ^ 1215760787),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Left_1_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1364691428 ^ -1364407914),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Login_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-514153156 ^ -513926500),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Login_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-321799381 ^ 321583968),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Icon Message3 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-645857343 - -585478121) ^ -60682142),



    resourceCulture);



                return ((System.Drawing.Icon)(obj));


            }
        }


        internal static System.Drawing.Bitmap Panel_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~-1896922904 ^ 1897136331),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Panel_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-(-1146267432)) ^ 1146493144),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Pass_13 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-929584925 ^ -929863449),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Password_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1849583701 ^ 137342489 ^ -1712653916),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Pay_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(190572944 + -1783041872) ^ -1592780176),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Pay_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(901877744 << 2 ^ -687669376),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Pdf_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(599820349 << 2 ^ -1895374684),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Pdf_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(~146699148 ^ -146453485),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Icon Person {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1691988536 >> 6 ^ -26715833),



    resourceCulture);



                return ((System.Drawing.Icon)(obj));


            }
        }


        internal static System.Drawing.Bitmap Person_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(2037260198 ^ 2037047078),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Person_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-1185106369 + 1500920624) ^ 316027385),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonAdd_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(796190322 ^ 795879134),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonBirthday_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1224895427 >> 1 ^ 612758825),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonBlack_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(253218821 ^ 252907755),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonBlue_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(1894937474 + -1562724084) ^ 332000640),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonDelete_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1824894930 ^ -1824616190),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonDisable_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1979091564 ^ 1978813218),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonEdit_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1031883586 ^ -1032161844),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonExcel_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-1913044154 + -1042911364) ^ 1338733394),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonGreen_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1675812091 ^ 1676025163),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonPrint_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-585286019 ^ 967122888 ^ -457383835),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonRed_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1541273612 ^ -1540962812),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonReport_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-32942616 ^ 1190002524 ^ -1193252680),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PersonSMS_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1031883586 ^ -1032161648),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Phone_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1421365231 ^ -1421643173),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Phone_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-(1087322571)) ^ -1087110037),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PhoneAdd_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(190572944 + -1783041872) ^ -1592780750),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PhoneDelete_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-1444832474 + 426446147) ^ -1018664219),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PhoneEdit_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-740307672 ^ -740618364),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap plus {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(616751133 ^ 616964821),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Print_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1130720371 ^ -1130475175),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PrintPreview_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1675812091 ^ 1676025363),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap PrintSetup_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-1185106369 + 1500920624) ^ 316027493),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap ProfileBlue_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(262611214 ^ 262398502),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Question {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1634455419 ^ 1634667571),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Refresh_13 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(599820349 << 2 ^ -1895373912),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Refresh_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(65883206 << 3 ^ 527343940),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Refresh_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1627071229 ^ -1627382129),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap RemAdd_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-958856410 ^ -958545790),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap RemDelete_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-781092985 ^ -780815299),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap RemEdit_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1557865319 ^ 1558175921),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Reminder_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1849583701 ^ 137342489 ^ -1712653732),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Report_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(256359101 ^ -1540551200 ^ -1418824875),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Report_32 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-514153156 ^ -513908446),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Report_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-516813905 ^ 895745066 ^ -732613711),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Resize_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-861164173 ^ -860919495),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Right_1_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1583187833 << 5 ^ 877384832),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Search_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(211998356 ^ -1761566886 ^ -1683583562),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Section_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-545548724 >> 6 ^ -8836393),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Section_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(906216319 << 2 ^ -670316198),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap SectionAdd_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-1172604777 - 1397305812) ^ 1725334141),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap SectionDelete_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(2115011669 ^ 2115256457),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap SectionDisable_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1130720371 ^ -1130473843),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap SectionEdit_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-(1087322571)) ^ -1087110381),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap SecureText_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-861164173 ^ -860919755),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap SecureText_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-514153156 ^ -513908648),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Settings_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-848685990 ^ -848375336),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap SiteBlue_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1933522329 << 4 ^ -871865364),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap SMS_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(1894937474 + -1562724084) ^ 331999544),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap SMS_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-690446956 >> 1 ^ -345470196),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Stop {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1153811401 ^ 1153500703),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Text_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-32942616 ^ 1190002524 ^ -1193250986),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Text_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1044753148 ^ 1044475656),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Time_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(1153811401 ^ 1153500623),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap up_1_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1094573134 ^ -1094261334),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Update_16 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(65440276 >> 6 ^ 744450),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap UserAdd_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(-1913044154 + -1042911364) ^ 1338733698),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap UserDelete_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(398711541 >> 5 ^ 12245135),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap UserEdit_48 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(unchecked(1894937474 + -1562724084) ^ 331999992),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Warning {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-781092985 ^ -780816105),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }


        internal static System.Drawing.Bitmap Webcam_32 {
            get {
                object obj = ResourceManager.GetObject(

StringTable.StringLookup.GetString(-1627071229 ^ -1627382879),



    resourceCulture);



                return ((System.Drawing.Bitmap)(obj));


            }
        }

        static Resources() {
            Bootstrapper.StartupInit.Run();
        }
    }
}
