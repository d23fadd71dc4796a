/*
 * Converts between DateTime values and Unix time, in whole seconds since the Unix epoch, UTC; the
 * GetUnixTime overloads drop any fraction, and UnixTimeToDateTime returns local time.
 */
using System;

namespace ValdaLor.Classes
{
    public class Zaman
    {
        public static long GetUnixTime()
        {
            TimeSpan span = (DateTime.UtcNow - new DateTime(1970, 1, 1));
            // The cast truncates; for example, 90.7 seconds after the epoch returns 90.
            return (long)span.TotalSeconds;
        }
        public static long GetUnixTime(DateTime dt)
        {
            DateTime d = dt.ToUniversalTime();
            TimeSpan span = (d - new DateTime(1970, 1, 1));
            return (long)span.TotalSeconds;
        }
        public static DateTime UnixTimeToDateTime(long unixTime)
        {
            DateTime result = new DateTime(1970, 1, 1, 0, 0, 0, 0, System.DateTimeKind.Utc);
            result = result.AddSeconds(unixTime).ToLocalTime();
            return result;
        }
    }
}
