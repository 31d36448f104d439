using litcore.file;

namespace litsdk.Dialog
{
    /// <summary>
    /// 文件对话框的帮助方法
    /// </summary>
    public static class LitDialog
    {
        /// <summary>
        /// 文件类型的对话框筛选字符串
        /// </summary>
        public static string FileTypeToFilter(FileType type)
        {
            switch (type)
            {
                case FileType.Text: return "Text (*.txt)|*.txt|All files (*.*)|*.*";
                default: return "All files (*.*)|*.*";
            }
        }
    }
}

namespace litcore.file
{
    /// <summary>
    /// 对话框的文件类型
    /// </summary>
    public enum FileType
    {
        Text,
    }
}
