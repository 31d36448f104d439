namespace Strings
{
    /// <summary>
    /// Stand-in for the runner's hidden string table, which is not part of the project: every
    /// lookup returns the id in decimal, not the text.
    /// </summary>
    internal static class StringTable
    {
        public static string KW522t4fIA(int id) { return id.ToString(); }
    }

    /// <summary>
    /// Stand-in for the HTTP API's hidden strings: each field holds its own name, not the text.
    /// </summary>
    internal static class lang
    {
        public static string nmeE2893c0beW = "nmeE2893c0beW";
        public static string nmeE2893c0bwWW = "nmeE2893c0bwWW";
        public static string nmeE2893c0bww = "nmeE2893c0bww";
        public static string nmeE2893c0bwe = "nmeE2893c0bwe";
        public static string nmeE2893c0bwi = "nmeE2893c0bwi";
        public static string nmeE2893c0bzz = "nmeE2893c0bzz";
        public static string nmeE2893c0baa = "nmeE2893c0baa";
        public static string nmeE2893c0bwq = "nmeE2893c0bwq";
        public static string nmeE2893c0bwt = "nmeE2893c0bwt";
        public static string nmeE2893c0bws = "nmeE2893c0bws";
        public static string nmeE2893c0bsc = "nmeE2893c0bsc";
        public static string nmeE2893c0baz = "nmeE2893c0baz";
    }

    /// <summary>
    /// Stand-in for the HTTP API's hidden paths: each field holds its own name, not the text.
    /// </summary>
    internal static class ps
    {
        public static string frs8d = "frs8d";
    }
}
