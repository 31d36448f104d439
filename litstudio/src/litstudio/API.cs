/*
 * Global designer settings (name, icon from resources, documentation address) and a single
 * designer form, created on first access through Instance and reused afterwards.
 */
using System;

namespace litstudio
{
    public class API
    {
        public static string DesignName = "ArkDesign";
        public static System.Drawing.Icon DesignIcon = Properties.Resources.设计器;
        public static string DocUrl = "http://studio-docs.example/docs/";

        static System.Windows.Forms.Form _instance;
        public static System.Windows.Forms.Form Instance
        {
            get
            {
                if (_instance == null) _instance = new ActivityDesigner.ActivityDesignerForm();
                return _instance;
            }
        }

        /// <summary>
        /// True when DesignName lacks the keyword, ignoring case; the default "ArkDesign" gives
        /// true.
        /// </summary>
        internal static bool IsDesignNameAbsent()
        {
            return DesignName.IndexOf("DesignNameKeyword", StringComparison.OrdinalIgnoreCase) == -1;
        }
    }
}
