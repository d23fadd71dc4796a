namespace ValdaLor.Forms
{
    /// <summary>
    /// What the import callback did with a row.
    /// </summary>
    public enum AddDBResult
    {
        Insert,
        Update,
        Ignored,
        Fail
    }

    /// <summary>
    /// One data row of the sheet. Values follow ExcelData.Fields: a string for a String field, a
    /// DateTime (or the field's default) for a Date field. A row with IsValid false is not written
    /// by the callbacks; it comes with AddResult Fail and the reason in Desc.
    /// </summary>
    public class ExcelRow
    {
        public object[] Values { get; set; }
        public bool IsValid { get; set; }
        public AddDBResult AddResult { get; set; }
        public string Desc { get; set; }
    }
}
