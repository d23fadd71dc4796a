namespace ValdaLor.Code
{
    /// <summary>
    /// A sortable column: DBName is the column or expression put after "order by" (Key is the
    /// same value), FaName the caption in report check lists and sort combos, Enable whether its
    /// check box starts checked.
    /// </summary>
    public class SortItem
    {
        public string DBName { get; set; }
        public string FaName { get; set; }
        public bool Enable { get; set; }

        public string Key
        {
            get { return DBName; }
        }

        public SortItem(string dbName, string faName, bool enable)
        {
            this.DBName = dbName;
            this.FaName = faName;
            this.Enable = enable;
        }
    }
}
