namespace ValdaLor.Code
{
    /// <summary>
    /// How DbHelper binds a DBQueryField value. DateTime values go into the SQL text as literals
    /// and get no parameter.
    /// </summary>
    public enum DBDataType
    {
        String,
        Integer,
        Double,
        Date,
        Boolean,
        DateTime
    }

    /// <summary>
    /// One column of an insert, update or delete built by DbHelper: the column name (also the
    /// parameter name after "@"), its value and how the value is bound.
    /// </summary>
    public class DBQueryField
    {
        public string Name;
        public object Value;
        public DBDataType DataType;

        public DBQueryField(string name, object value, DBDataType dataType)
        {
            this.Name = name;
            this.Value = value;
            this.DataType = dataType;
        }
    }
}
