namespace ValdaLor.Code
{
    /// <summary>
    /// Date range presets handed to Utils.SetDates. The values are the indexes of the preset
    /// combos in ListForm and ReportForm, whose entry 0 is the custom range.
    /// </summary>
    public enum DateIntervals
    {
        Today = 1,
        ThisWeek,
        ThisMonth,
        ThisYear,
        PerPeriod,
        BeforePeriod,
        BetweenPeriod
    }

    /// <summary>
    /// Values of DisplayInfo.DateLanguage: 1 shows Gregorian dates, anything else Persian ones.
    /// </summary>
    public enum DateLanguages
    {
        English = 1
    }
}
