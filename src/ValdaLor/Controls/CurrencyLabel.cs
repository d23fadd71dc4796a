namespace ValdaLor.Controls
{
    public static class CurrencyLabel
    {
        /// <summary>
        /// The currency shown with amounts. DisplayInfo.Read sets it from the settings.
        /// </summary>
        public static string Currency = "تومان";
    }
}
