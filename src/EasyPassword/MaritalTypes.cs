namespace EasyPassword
{
    /// <summary>
    /// Values are stored and compared as literal text, and Unknown is the empty string.
    /// </summary>
    public struct MaritalTypes
    {
        public const string Unknown = "";
        /// <summary>
        /// مجرد
        /// </summary>
        public const string Single = "مجرد";
        /// <summary>
        /// متاهل
        /// </summary>
        public const string Married = "متاهل";
    }
}
