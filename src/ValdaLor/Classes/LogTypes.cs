namespace ValdaLor.Classes
{
    /// <summary>
    /// Numbering starts at 0x01, so default(LogTypes), which is 0, matches no named type.
    /// </summary>
    public enum LogTypes
    {
        /// <summary>
        /// بازیابی پشتیبان
        /// </summary>
        Backup=0x01, DataBase = Backup,
        /// <summary>
        /// حذف، در گزارش موارد حذف شده
        /// </summary>
        Delete = 0x02,
    }
}
