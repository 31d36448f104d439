using System;
using System.IO;

namespace litbuild.Table
{
    /// <summary>
    /// Where the runner keeps its settings for the current user.
    /// </summary>
    internal static class DbConfig
    {
        /// <summary>
        /// The user's config folder of the runner, created when missing; it ends in a separator,
        /// since callers append a file name.
        /// </summary>
        public static string UserConfigDir
        {
            get
            {
                string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "litrunner") + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(dir);
                return dir;
            }
        }
    }
}
