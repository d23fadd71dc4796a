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
        /// The newest version the update server names (address: setting UpdateServerUrl), which
        /// answers with the version as text, e.g. "1.2.0.0"; null when the server cannot be
        /// reached or its answer is no version.
        /// </summary>
        public static Version GetLatestVersion()
        {
            try
            {
                return new Version(Utils.GetUrlData(EasyPassword.Properties.Settings.Default.UpdateServerUrl).Trim());
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// True when the update server names a version newer than currentVersion. No answer
        /// counts as no update, since the caller runs this on a thread of its own without a catch.
        /// </summary>
        public static bool CheckUpdates(Version currentVersion)
        {
            Version latest = GetLatestVersion();
            return latest != null && latest > currentVersion;
        }
    }
}
