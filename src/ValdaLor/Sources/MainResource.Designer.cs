namespace ValdaLor.Sources {
    using System;
    
    
    /// <summary>
    ///   یک کلاس ریسورس استرانگ تایپ که برای جستجو کردن رشته‌های محلی سازی شده و غیره استفاده می‌شود.
    /// </summary>
    // این کلاس از طریق کلاس گوآ شده Resources از طریق یک ابزار مانند ResGen یا Visual Studio به صورت اتوماتیک تولید شده است.
    // برای افزودن یا حذف یک عضو، فایل .ResX خود را ویرایش کرده و سپس ResGen را با گزینه فرمان /str اجرا کنید یا پروژه VS خود 
    // را بسازید.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class MainResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal MainResource() {
        }
        
        /// <summary>
        ///   برگرداندن نمونه ResourceManager که توسط این کلاس کش شده است.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ValdaLor.Sources.MainResource", typeof(MainResource).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   بازگرداندن فرهنگ حال حاضر برای این ریسورس از نوع استرانگ تایپ و استفاده از Lookup
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap AddCircle_16 {
            get {
                object obj = ResourceManager.GetObject("AddCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Byte().
        /// </summary>
        internal static byte[] B_Koodak {
            get {
                object obj = ResourceManager.GetObject("B_Koodak", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Byte().
        /// </summary>
        internal static byte[] B_Yekan {
            get {
                object obj = ResourceManager.GetObject("B_Yekan", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Byte().
        /// </summary>
        internal static byte[] B_Yekan_En {
            get {
                object obj = ResourceManager.GetObject("B_Yekan_En", resourceCulture);
                return ((byte[])(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BarcodeCircle_16 {
            get {
                object obj = ResourceManager.GetObject("BarcodeCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap BirthdayCircle_16 {
            get {
                object obj = ResourceManager.GetObject("BirthdayCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CancleCircle_16 {
            get {
                object obj = ResourceManager.GetObject("CancleCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CashCircle_16 {
            get {
                object obj = ResourceManager.GetObject("CashCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap CopyCircle_16 {
            get {
                object obj = ResourceManager.GetObject("CopyCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DeleteCircle_16 {
            get {
                object obj = ResourceManager.GetObject("DeleteCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap DownCircle_16 {
            get {
                object obj = ResourceManager.GetObject("DownCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap EditCircle_16 {
            get {
                object obj = ResourceManager.GetObject("EditCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ExcelCircle_16 {
            get {
                object obj = ResourceManager.GetObject("ExcelCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap FormingCircle_16 {
            get {
                object obj = ResourceManager.GetObject("FormingCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap InfoCircle_16 {
            get {
                object obj = ResourceManager.GetObject("InfoCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LinkBlueCircle_16 {
            get {
                object obj = ResourceManager.GetObject("LinkBlueCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LinkGreenCircle_16 {
            get {
                object obj = ResourceManager.GetObject("LinkGreenCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LinkOrangeCircle_16 {
            get {
                object obj = ResourceManager.GetObject("LinkOrangeCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap LinkPurpleCircle_16 {
            get {
                object obj = ResourceManager.GetObject("LinkPurpleCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MarkaziCircle_16 {
            get {
                object obj = ResourceManager.GetObject("MarkaziCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MellatCircle_16 {
            get {
                object obj = ResourceManager.GetObject("MellatCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap MelliCircle_16 {
            get {
                object obj = ResourceManager.GetObject("MelliCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NotDownCircle_16 {
            get {
                object obj = ResourceManager.GetObject("NotDownCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap NotUpCircle_16 {
            get {
                object obj = ResourceManager.GetObject("NotUpCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap OkCircle_16 {
            get {
                object obj = ResourceManager.GetObject("OkCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PdfCircle_16 {
            get {
                object obj = ResourceManager.GetObject("PdfCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PersonCircle_16 {
            get {
                object obj = ResourceManager.GetObject("PersonCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PrintCircle_16 {
            get {
                object obj = ResourceManager.GetObject("PrintCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PrintGreen_16 {
            get {
                object obj = ResourceManager.GetObject("PrintGreen_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PrintGreenCircle_16 {
            get {
                object obj = ResourceManager.GetObject("PrintGreenCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PrintOrange_16 {
            get {
                object obj = ResourceManager.GetObject("PrintOrange_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PrintOrangeCircle_16 {
            get {
                object obj = ResourceManager.GetObject("PrintOrangeCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap PrintRollCircle_16 {
            get {
                object obj = ResourceManager.GetObject("PrintRollCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap ReportCircle_16 {
            get {
                object obj = ResourceManager.GetObject("ReportCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SansCircle_16 {
            get {
                object obj = ResourceManager.GetObject("SansCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SettingsCircle_16 {
            get {
                object obj = ResourceManager.GetObject("SettingsCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap SmsCircle_16 {
            get {
                object obj = ResourceManager.GetObject("SmsCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap StarCircle_16 {
            get {
                object obj = ResourceManager.GetObject("StarCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UpCircle_16 {
            get {
                object obj = ResourceManager.GetObject("UpCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap UpOrangeCircle_16 {
            get {
                object obj = ResourceManager.GetObject("UpOrangeCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap WaitCircle_16 {
            get {
                object obj = ResourceManager.GetObject("WaitCircle_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Bimeh_16 {
            get {
                object obj = ResourceManager.GetObject("Bimeh_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   جستجوی یک جستجوی محلی سازی شده از نوع Bitmap.
        /// </summary>
        internal static System.Drawing.Bitmap Taxation_16 {
            get {
                object obj = ResourceManager.GetObject("Taxation_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
