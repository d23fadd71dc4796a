namespace ValdaLor.Code
{
    /// <summary>
    /// A field that DbHelper.FindBySubId and IndexOfSubId look up by SubID.
    /// </summary>
    public class DBField
    {
        public int SubID;
    }
}
