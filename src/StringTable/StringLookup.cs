// The string obfuscator's lookup table. Each call stands for a string literal of the original
// program whose text is hidden. The hidden strings are not decoded: every lookup returns
// string.Empty.
namespace StringTable
{
    public static class StringLookup
    {
        public static string Get(int id)
        {
            return string.Empty;
        }

        public static string GetString(int id)
        {
            return string.Empty;
        }

        public static string ih4WVJWrA5(int id)
        {
            return string.Empty;
        }
    }
}
