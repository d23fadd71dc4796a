namespace ValdaLor.Classes.Constants
{
    /// <summary>
    /// When invoice numbering restarts. The values index Pattern.GetResetString's texts.
    /// </summary>
    public enum FactorResets
    {
        NoReset,
        ResetDay,
        ResetMonth,
        ResetYear,
        ResetMonthDay,
        ResetYearDay,
        ResetYearMonth,
        ResetYearMonthDay
    }

    /// <summary>
    /// Invoice numbering rules, by Pattern.ID. This product defines none.
    /// </summary>
    public enum FactorPatterns
    {
    }
}
