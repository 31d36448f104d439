using litcore.ictype;
using litsdk;

namespace litcore.iecef
{
    /// <summary>
    /// 锁屏、注销、重启、关机
    /// </summary>
    [ActivityInfo(Name = "Command", Index = 0, IsWinForm = true)]
    public class Commond : Activity
    {
        public override string Name { get; set; } = "Command";
        public override ActivityGroup Group { get { return ActivityGroup.Window; } }
        public CommondType CmdType { get; set; }
    }

    /// <summary>
    /// 显示或隐藏窗口
    /// </summary>
    [ActivityInfo(Name = "Show Window", Index = 0, IsWinForm = true)]
    public class FormState : Activity
    {
        public override string Name { get; set; } = "Show Window";
        public override ActivityGroup Group { get { return ActivityGroup.WindowAction; } }
        public bool Show { get; set; } = true;
    }

    /// <summary>
    /// 鼠标
    /// </summary>
    [ActivityInfo(Name = "Mouse", Index = 0, IsWinForm = true)]
    public class Mouse : Activity
    {
        public override string Name { get; set; } = "Mouse";
        public override ActivityGroup Group { get { return ActivityGroup.Mouse; } }
        public MouseType MouseType { get; set; }
        public string PosX { get; set; } = "";
        public string PosY { get; set; } = "";
        public string HotKey { get; set; } = "";
        public string TextInPut { get; set; } = "";
    }
}
