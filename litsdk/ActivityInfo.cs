using System;

namespace litsdk
{
    /// <summary>
    /// 标记工具箱中提供的步骤
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class ActivityInfoAttribute : Attribute
    {
        public string Name { get; set; }
        public int Index { get; set; }
        public string RefFile { get; set; }
        public bool IsLinux { get; set; }
        public bool IsWinForm { get; set; }
        public bool IsFront { get; set; }
        public string Search { get; set; } = "";
    }

    /// <summary>
    /// 工具箱读取的步骤信息
    /// </summary>
    public class ActivityInfo
    {
        public string ActivityFullName { get; set; }
        public string Name { get; set; }
        public int Index { get; set; }
        public bool IsLinux { get; set; }
        public bool IsWinForm { get; set; }
        public bool IsFront { get; set; }
        public string Search { get; set; } = "";
    }
}
