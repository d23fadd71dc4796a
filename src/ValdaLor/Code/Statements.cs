namespace ValdaLor.Code
{
    /// <summary>
    /// SQL text shared by several classes.
    /// </summary>
    public static class Statements
    {
        /// <summary>
        /// The settings row of DisplayInfo as 18 rows of two columns, in the order DisplayInfo.Read
        /// reads them. Column 1 is used only by row 5 (the last backup date); the other rows leave
        /// it empty.
        /// </summary>
        public static string SelectDisplayInfo =
            "SELECT DInfName, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfTel, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfAddress, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfFont, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfBackup, DInfLastBackup FROM DisplayInfo"
            + " UNION ALL SELECT DInfRound, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfCurrency, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfConstDesc, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfLine, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfShow, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfCoders, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfSigns, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfBackground, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfLastCheckUpdate, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfSoftwareFont, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfSearchCount, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfTax, '' FROM DisplayInfo"
            + " UNION ALL SELECT DInfExtraFont, '' FROM DisplayInfo";
    }
}
