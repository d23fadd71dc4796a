namespace ValdaLor.Forms
{
    /// <summary>
    /// Captions and messages of ReportForm. The first eight are the interval presets in the order
    /// ReportForm adds them; Empty is the blank entry at index 0. Each caption says what
    /// Utils.SetDates does for its index (DateIntervals): from index 4 on, this year, from a date
    /// on, up to a date, and a range the user sets.
    /// </summary>
    public static class R
    {
        public static string Empty = "";
        public static string Today = "امروز";
        public static string ThisWeek = "هفته جاری";
        public static string ThisMonth = "ماه جاری";
        public static string ThisYear = "سال جاری";
        public static string FromDate = "از یک تاریخ به بعد";
        public static string UntilDate = "تا یک تاریخ";
        public static string CustomRange = "بازه دلخواه";

        public static string Row = "ردیف";
        public static string ReportForm = "گزارش";
        public static string MsgSelectItems = "دست کم یک ستون را برای گزارش انتخاب کنید.";
        public static string MsgReport = "ابتدا گزارش را دریافت کنید.";
        public static string Excel = "خروجی اکسل";
        public static string Pdf = "خروجی PDF";
    }
}
