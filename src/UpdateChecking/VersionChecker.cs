using System;
using ValdaLor.Code;

namespace UpdateChecking
{
    /// <summary>
    /// Asks the update server for the newest version of the program.
    /// </summary>
    public static class VersionChecker
    {
        /// <summary>
        /// True when the update server names a version newer than currentVersion. The server
        /// (address: setting UpdateServerUrl) answers with the version as text, e.g. "1.2.0.0".
        /// An unreachable server or an unreadable answer counts as no update, since the caller
        /// runs this on a thread of its own without a catch.
        /// </summary>
        public static bool CheckUpdates(Version currentVersion)
        {
            try
            {
                Version latest = new Version(Utils.GetUrlData(EasyPassword.Properties.Settings.Default.UpdateServerUrl).Trim());
                return latest > currentVersion;
            }
            catch
            {
                return false;
            }
        }
    }
}
