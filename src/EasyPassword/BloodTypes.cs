namespace EasyPassword
{
    /// <summary>
    /// Each value is the text that is stored and shown, so renaming a constant keeps data intact
    /// but editing a string breaks matching with saved records. Unknown is Persian text, not an
    /// empty value.
    /// </summary>
    public struct BloodTypes
    {
        /// <summary>
        /// O-
        /// </summary>
        public const string ONegative = "O-";
        /// <summary>
        /// O+
        /// </summary>
        public const string OPositive = "O+";
        /// <summary>
        /// A+
        /// </summary>
        public const string APositive = "A+";
        /// <summary>
        /// A-
        /// </summary>
        public const string ANegative = "A-";
        /// <summary>
        /// B+
        /// </summary>
        public const string BPositive = "B+";
        /// <summary>
        /// B-
        /// </summary>
        public const string BNegative = "B-";
        /// <summary>
        /// AB-
        /// </summary>
        public const string ABNegative = "AB-";
        /// <summary>
        /// AB+
        /// </summary>
        public const string ABPositive = "AB+";
        /// <summary>
        /// نامشخص
        /// </summary>
        public const string Unknown = "نامشخص";
    }
}
