namespace EasyPassword.Strings
{
    /// <summary>
    /// Texts of the main window: status-bar prefixes, the window menu caption and the messages
    /// shown when a user other than the administrator opens an administrator-only menu.
    /// </summary>
    public static class Label
    {
        public static string UserControl = "کاربر: ";
        public static string SiteControl = "اعتبار باقی مانده: ";
        public static string WindowMenu = "پنجره ها";
        public static string ForbiddenAccess = "عدم دسترسی";
        public static string DatabaseResetMenu = "شروع نوین بانک اطلاعاتی فقط برای مدیر سیستم مجاز است.";
        public static string DbOptimiseMenu = "فشرده سازی بانک فقط برای مدیر سیستم مجاز است.";
        public static string LogReportMenu = "گزارش موارد حذف شده فقط برای مدیر سیستم مجاز است.";
        public static string UserLogReportMenu = "گزارش ثبت های کاربران فقط برای مدیر سیستم مجاز است.";
    }
}
