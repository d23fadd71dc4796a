namespace Bootstrapper
{
    /// <summary>
    /// The string obfuscator's start hook, called from the static constructor of
    /// EasyPassword.Properties.Resources. The hidden strings are not decoded, so there is nothing
    /// to set up.
    /// </summary>
    public static class StartupInit
    {
        public static void Run()
        {
        }
    }
}
