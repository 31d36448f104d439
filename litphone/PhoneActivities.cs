using litsdk;

namespace litphone
{
    public enum PhoneType
    {
        Android = 0,
        IOS = 1,
    }

    public enum ClickType
    {
        Click = 0,
        LongClick = 1,
        DoubleClick = 2,
    }

    /// <summary>
    /// 读取的手机信息
    /// </summary>
    public enum InfoType
    {
        Mail = 0,
        Tell = 1,
        Contact = 2,
        Sms = 3,
    }

    public enum SlideType
    {
        Point = 0,
        Swap = 1,
        Camera = 2,
        Drag = 3,
    }

    /// <summary>
    /// 系统返回键的种类
    /// </summary>
    public enum KeyCodeType
    {
        Key = 0,
        Mouse = 1,
        HistoryBack = 2,
    }

    /// <summary>
    /// 手机连接器：Appium 服务地址和设备参数，其他手机步骤按配置名称使用
    /// </summary>
    [ActivityInfo(Name = "Phone Connector", Index = 10, IsLinux = true)]
    public class ConnectActivity : Activity
    {
        public override string Name { get; set; } = "Phone Connector";
        public override ActivityGroup Group { get { return ActivityGroup.Api; } }
        public string ConfigName { get; set; } = "";
        /// <summary>
        /// Appium 服务地址，如 http://127.0.0.1:4723/wd/hub/
        /// </summary>
        public string Host { get; set; } = "";
        public PhoneType PhoneType { get; set; }
        public string Port { get; set; } = "";
        public string PlatformVersion { get; set; } = "";
        public string DeviceName { get; set; } = "";
        public string AppPackage { get; set; } = "";
        public string AppActivity { get; set; } = "";
    }

    /// <summary>
    /// 使用某个手机连接器的步骤
    /// </summary>
    public abstract class PhoneActivity : Activity
    {
        public override ActivityGroup Group { get { return ActivityGroup.Api; } }
        /// <summary>
        /// 手机连接器的配置名称
        /// </summary>
        public string PhoneConfigName { get; set; } = "";
    }

    /// <summary>
    /// 电脑与手机之间传输文件
    /// </summary>
    [ActivityInfo(Name = "Phone File Transfer", Index = 11, IsLinux = true)]
    public class FileTransferActivity : PhoneActivity
    {
        public override string Name { get; set; } = "Phone File Transfer";
        public bool Pc2Phone { get; set; } = true;
        public string PcPath { get; set; } = "";
        public string PhonePath { get; set; } = "";
    }

    /// <summary>
    /// 启动手机应用
    /// </summary>
    [ActivityInfo(Name = "Start App", Index = 12, IsLinux = true)]
    public class StartActivity : PhoneActivity
    {
        public override string Name { get; set; } = "Start App";
        public string AppPackage { get; set; } = "";
        public string AppActivity { get; set; } = "";
        public int Sleep { get; set; }
    }

    /// <summary>
    /// 点击元素或坐标
    /// </summary>
    [ActivityInfo(Name = "Phone Click", Index = 13, IsLinux = true)]
    public class ClickActivity : PhoneActivity
    {
        public override string Name { get; set; } = "Phone Click";
        public ClickType ClickType { get; set; }
        public bool ClickElement { get; set; } = true;
        public string ElementBy { get; set; } = "";
        public string ElementData { get; set; } = "";
        public string ClickPosX { get; set; } = "";
        public string ClickPosY { get; set; } = "";
        public int Sleep { get; set; }
    }

    /// <summary>
    /// 读取邮件、通话、联系人或短信到变量
    /// </summary>
    [ActivityInfo(Name = "Phone Info", Index = 14, IsLinux = true)]
    public class InfoActivity : PhoneActivity
    {
        public override string Name { get; set; } = "Phone Info";
        public InfoType InfoType { get; set; }
        public string SaveVarName { get; set; } = "";
    }

    /// <summary>
    /// 滑动
    /// </summary>
    [ActivityInfo(Name = "Phone Slide", Index = 15, IsLinux = true)]
    public class SlideActivity : PhoneActivity
    {
        public override string Name { get; set; } = "Phone Slide";
        public bool FullScreen { get; set; } = true;
        public bool Direct { get; set; } = true;
        public string ElementBy { get; set; } = "";
        public string ElementData { get; set; } = "";
        public SlideType SlideType { get; set; }
        /// <summary>
        /// 起点偏移（%），0 到 99
        /// </summary>
        public int StartOffset { get; set; } = 10;
        public int Sleep { get; set; }
        public string StartX { get; set; } = "";
        public string StartY { get; set; } = "";
        public string EndX { get; set; } = "";
        public string EndY { get; set; } = "";
    }

    /// <summary>
    /// 手机截屏
    /// </summary>
    [ActivityInfo(Name = "Phone Screenshot", Index = 16, IsLinux = true)]
    public class ScreenShotActivity : PhoneActivity
    {
        public override string Name { get; set; } = "Phone Screenshot";
        /// <summary>
        /// PNG、JPEG 或 BMP
        /// </summary>
        public string ImageFormat { get; set; } = "PNG";
        public bool UseTempPath { get; set; }
        public bool FullScreen { get; set; } = true;
        public string SaveFilePathVarName { get; set; } = "";
        public string ElementBy { get; set; } = "";
        public string ElementData { get; set; } = "";
    }

    /// <summary>
    /// 系统返回键
    /// </summary>
    [ActivityInfo(Name = "Phone System Key", Index = 17, IsLinux = true)]
    public class SysKeyCode : PhoneActivity
    {
        public override string Name { get; set; } = "Phone System Key";
        public KeyCodeType KeyCode { get; set; }
    }
}
