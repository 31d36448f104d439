/*
 * Shared static drawing resources: pens, colours and brushes for borders, selection, shadow and
 * highlight, plus the arrow size that 基础线 uses for its arrowhead.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using litstudio;

namespace DrawingResources
{
    sealed class DrawingPalette
    {
        public static Pen BorderPen = new Pen(Color.FromArgb(240, 240, 240), 1);
        public static int ArrowSize = 20;

        public static Pen SelectedPen = new Pen(Color.DarkOrange, 2);
        public static Color BackColor = Color.White;
        /// <summary>
        /// An alpha of 50 out of 255 keeps the gray shadow mostly transparent.
        /// </summary>
        public static Brush ShadowBrush = new SolidBrush(Color.FromArgb(50, 150, 150, 150));
        public static Brush HighlightBrush = new SolidBrush(Color.FromArgb(255, 225, 125));
    }
}
