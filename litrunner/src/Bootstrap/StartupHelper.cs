namespace Bootstrap
{
    /// <summary>
    /// Prepared the hidden string table; the stand-in table needs nothing.
    /// </summary>
    internal static class StartupHelper
    {
        public static void Initialize() { }
    }
}
