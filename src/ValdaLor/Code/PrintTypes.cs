namespace ValdaLor.Code
{
    /// <summary>
    /// Paper kinds a report or receipt is laid out for.
    /// </summary>
    public enum PrintTypes
    {
        A4,
        A5,
        Thermal,
        Custom
    }
}
