namespace ValdaLor.Code
{
    /// <summary>
    /// Runtime of the string obfuscator for literals written encrypted in the source.
    /// </summary>
    public static class StringEnc
    {
        /// <summary>
        /// The hidden text is not decoded: this returns string.Empty, as StringTable.StringLookup does.
        /// </summary>
        public static string Decrypt(string cipher)
        {
            return string.Empty;
        }
    }
}
