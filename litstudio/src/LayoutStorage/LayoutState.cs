/*
 * Process-wide static fields: a last and a default location and size, and flags recording whether
 * position, size and visibility were saved.
 */
using System.Drawing;

namespace LayoutStorage
{
    class LayoutState
    {
        public static Point LastLocation;
        public static Size LastSize;
        public static bool IsPositionSaved;
        public static bool IsSizeSaved;
        public static bool IsVisibleSaved;
        public static Point DefaultLocation;
        public static Size DefaultSize;
    }
}
