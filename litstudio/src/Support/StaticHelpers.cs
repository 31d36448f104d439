namespace Support
{
    /// <summary>
    /// Prepared the hidden string table; the stand-in table needs nothing.
    /// </summary>
    internal static class StaticHelpers
    {
        public static void Initialize() { }
    }
}

namespace Bootstrapper
{
    /// <summary>
    /// Prepared the hidden string table; the stand-in table needs nothing.
    /// </summary>
    internal static class StaticHelpers
    {
        public static void Initialize() { }
    }
}

namespace App.Startup
{
    /// <summary>
    /// Prepared the hidden string table; the stand-in table needs nothing.
    /// </summary>
    internal static class Bootstrapper
    {
        public static void Initialize() { }
    }
}
