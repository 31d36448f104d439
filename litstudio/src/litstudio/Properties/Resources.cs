using System.Drawing;

namespace litstudio.Properties
{
    /// <summary>
    /// The designer's art is not part of the project: each image is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        static Bitmap Blank() { return new Bitmap(16, 16); }

        internal static Bitmap 打开 { get { return Blank(); } }
        internal static Bitmap 保存 { get { return Blank(); } }
        internal static Bitmap 暂停 { get { return Blank(); } }
        internal static Bitmap 停止 { get { return Blank(); } }
        internal static Bitmap 变量 { get { return Blank(); } }
        internal static Icon 设计器 { get { return SystemIcons.Application; } }
    }
}
