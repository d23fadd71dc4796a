namespace ValdaLor.Code
{
    /// <summary>
    /// Date range presets handed to Utils.SetDates. The values are the indexes of ReportForm's
    /// preset combo, whose entry 0 is the custom range; ListForm maps its own presets to them.
    /// </summary>
    public enum DateIntervals
    {
        Today = 1,
        ThisWeek,
        ThisMonth,
        ThisYear,
        PerPeriod,
        BeforePeriod,
        BetweenPeriod,
        Yesterday,
        LastWeek,
        LastMonth
    }

    /// <summary>
    /// Values of DisplayInfo.DateLanguage: 1 shows Gregorian dates, anything else Persian ones.
    /// </summary>
    public enum DateLanguages
    {
        English = 1
    }
}
