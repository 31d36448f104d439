namespace litrunner
{
    public class API
    {
        public static System.Drawing.Icon RunnerIcon = Properties.Resources.litrunner;

        /// <summary>
        /// True on builds that hide the sign-in dialog's links; this build shows them.
        /// </summary>
        internal static bool tZq6SYJuC()
        {
            return false;
        }
    }
}
