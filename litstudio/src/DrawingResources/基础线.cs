/*
 * Builds a set of text, line, outline, fill and background GDI+ objects; the constructor creates
 * every one of them, including an outline pen that ends in an open arrowhead sized from
 * DrawingPalette.ArrowSize.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DrawingResources
{
    /// <summary>
    /// 基础线
    /// </summary>
    sealed class 基础线
    {
        public Font TextFont { get; set; }
        public Brush TextBrush { get; set; }
        public Pen OutlinePen { get; set; }
        public Brush FillBrush { get; set; }
        public Brush BackgroundBrush { get; set; }
        public Pen LinePen { get; set; }
        public StringFormat TextFormat;

        public 基础线()
        {
            StringFormat sf_desc2 = new StringFormat();
            sf_desc2.Alignment = StringAlignment.Center;
            sf_desc2.LineAlignment = StringAlignment.Center;
            TextFormat = sf_desc2;
            TextFont = new Font("微软雅黑", 11, GraphicsUnit.Pixel);
            TextBrush = new SolidBrush(Color.FromArgb(50, 50, 50));
            
            LinePen = new Pen(Color.FromArgb(100, 100, 100), 1.5f);
            BackgroundBrush = new SolidBrush(DrawingPalette.BackColor);
            {
                this.OutlinePen = new Pen(Color.FromArgb(100, 100, 100), 1.5f);
                using (var cap = new GraphicsPath())//通过GraphicsPath图元路径定义自定义笔帽的外观
                {
                    // The integer steps give 20*3/4/2 = 7, then 7/1.5 ≈ 4.67; dividing by the
                    // width offsets cap scaling, which multiplies path units by the pen width.
                    float offset = DrawingPalette.ArrowSize * 3 / 4 / 2 / this.OutlinePen.Width;//箭头大小 
                    // With width 1.5, each arm runs from (∓4.67, -5.42) to a shared tip at (0,
                    // -0.75).
                    cap.AddLine(-offset, -offset - this.OutlinePen.Width / 2, 0, -this.OutlinePen.Width / 2);
                    cap.AddLine(offset, -offset - this.OutlinePen.Width / 2, 0, -this.OutlinePen.Width / 2);
                    // A null fill path with this stroke path draws the arrowhead as an outline,
                    // not filled.
                    this.OutlinePen.CustomEndCap = new CustomLineCap(null, cap);//创建自定义笔帽
                }
            }
            this.FillBrush = new SolidBrush(Color.FromArgb(150, 50, 150, 250));
        }
    }
}
