namespace StringResources
{
    /// <summary>
    /// Stand-in for the designer's hidden string table, which is not part of the project: every
    /// lookup returns the id in decimal, not the text.
    /// </summary>
    internal static class StringTable
    {
        public static string Get(int id) { return id.ToString(); }
        public static string GetString(int id) { return id.ToString(); }
        public static string iJJv37ax8o(int id) { return id.ToString(); }
        public static string j4r2aovKf2(int id) { return id.ToString(); }
    }
}
