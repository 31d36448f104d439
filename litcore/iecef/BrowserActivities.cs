using litcore.ictype;
using litsdk;

namespace litcore.iecef
{
    /// <summary>
    /// 打开网址
    /// </summary>
    [ActivityInfo(Name = "Navigate", Index = 0, IsWinForm = true)]
    public class Navigate : Activity
    {
        /// <summary>
        /// 浏览器是否支持设置 Referer
        /// </summary>
        public static bool SupportReferer = true;

        public override string Name { get; set; } = "Navigate";
        public override ActivityGroup Group { get { return ActivityGroup.Browser; } }
        public string Url { get; set; } = "";
        public string Referer { get; set; } = "";
        public bool NewWindow { get; set; }
        public int TimeOutSenconds { get; set; } = 10;
    }

    /// <summary>
    /// 切换标签、窗口或框架
    /// </summary>
    [ActivityInfo(Name = "Switch Tab", Index = 1, IsWinForm = true)]
    public class SwitchTab : Activity
    {
        public override string Name { get; set; } = "Switch Tab";
        public override ActivityGroup Group { get { return ActivityGroup.Browser; } }
        public SwitchTabType SwitchTabType { get; set; }
        public string TabName { get; set; } = "";
        public bool LastTab { get; set; }
        public bool DefaultTab { get; set; }
        public bool UseRegex { get; set; }
    }

    /// <summary>
    /// Cookie
    /// </summary>
    [ActivityInfo(Name = "Cookies", Index = 2, IsWinForm = true)]
    public class Cookies : Activity
    {
        public override string Name { get; set; } = "Cookies";
        public override ActivityGroup Group { get { return ActivityGroup.Browser; } }
        public CookieType CookieType { get; set; }
        public string FilePath { get; set; } = "";
        public string SaveVarName { get; set; } = "";
    }

    /// <summary>
    /// 抓取网络数据
    /// </summary>
    [ActivityInfo(Name = "Sniffer", Index = 3, IsWinForm = true)]
    public class Sniffer : Activity
    {
        public override string Name { get; set; } = "Sniffer";
        public override ActivityGroup Group { get { return ActivityGroup.Browser; } }
        public string Urls { get; set; } = "";
        public bool UseRegex { get; set; }
        public string DataVarName { get; set; } = "";
        public bool DataIsFile { get; set; }
        public string Encoding { get; set; } = "UTF-8";
    }

    /// <summary>
    /// 元素存在或点击
    /// </summary>
    [ActivityInfo(Name = "Exist", Index = 0, IsWinForm = true)]
    public class Exist : Activity
    {
        public override string Name { get; set; } = "Exist";
        public override ActivityGroup Group { get { return ActivityGroup.BrowserAction; } }
        public string XPathStr { get; set; } = "";
        public string FrameName { get; set; } = "";
        public string XPosVarName { get; set; } = "";
        public string YPosVarName { get; set; } = "";
    }

    /// <summary>
    /// 点击下载
    /// </summary>
    [ActivityInfo(Name = "Click Download", Index = 1, IsWinForm = true)]
    public class ClickDown : Activity
    {
        public override string Name { get; set; } = "Click Download";
        public override ActivityGroup Group { get { return ActivityGroup.BrowserAction; } }
        public string XPathStr { get; set; } = "";
        public string FrameName { get; set; } = "";
        public string SavePath { get; set; } = "";
        public string SaveVarName { get; set; } = "";
        public int TimeOutSecond { get; set; } = 1800;
    }

    /// <summary>
    /// 执行 JavaScript
    /// </summary>
    [ActivityInfo(Name = "Run Js", Index = 2, IsWinForm = true)]
    public class RunJs : Activity
    {
        /// <summary>
        /// 浏览器是否支持保存 JS 返回值
        /// </summary>
        public static bool SupportSaveJsReturn = true;

        public override string Name { get; set; } = "Run Js";
        public override ActivityGroup Group { get { return ActivityGroup.BrowserAction; } }
        public string JsCode { get; set; } = "";
        public string FrameName { get; set; } = "";
        public string SaveVarName { get; set; } = "";
    }

    /// <summary>
    /// 网页截图
    /// </summary>
    [ActivityInfo(Name = "Screenshot", Index = 3, IsWinForm = true)]
    public class ScreenShot : Activity
    {
        /// <summary>
        /// 浏览器是否支持元素区域截图
        /// </summary>
        public static bool FullSupport = true;

        public override string Name { get; set; } = "Screenshot";
        public override ActivityGroup Group { get { return ActivityGroup.BrowserAction; } }
        public ScreenShotType ScreenShotType { get; set; }
        public string XPathStr { get; set; } = "";
        public string FrameName { get; set; } = "";
        public string ImageFormat { get; set; } = "";
        public string SaveFilePathVarName { get; set; } = "";
        public bool UseTempPath { get; set; }
    }

    /// <summary>
    /// 滚动页面
    /// </summary>
    [ActivityInfo(Name = "Scroll", Index = 4, IsWinForm = true)]
    public class Scroll : Activity
    {
        public override string Name { get; set; } = "Scroll";
        public override ActivityGroup Group { get { return ActivityGroup.BrowserAction; } }
        public ScrollType ScrollType { get; set; }
        public string ScrollBy { get; set; } = "";
    }

    /// <summary>
    /// 滑动
    /// </summary>
    [ActivityInfo(Name = "Slide", Index = 5, IsWinForm = true)]
    public class Slide : Activity
    {
        public override string Name { get; set; } = "Slide";
        public override ActivityGroup Group { get { return ActivityGroup.BrowserAction; } }
        public string FrameName { get; set; } = "";
        public bool Relative { get; set; }
        public string StartX { get; set; } = "";
        public string StartY { get; set; } = "";
        public string EndX { get; set; } = "";
        public string EndY { get; set; } = "";
        public bool UseStartXPath { get; set; }
        public string StartXPath { get; set; } = "";
        public bool UseEndXpath { get; set; }
        public string EndXPath { get; set; } = "";
    }

    /// <summary>
    /// 按 XPath 读写元素
    /// </summary>
    [ActivityInfo(Name = "XPath", Index = 0, IsWinForm = true)]
    public class XPath : Activity
    {
        public override string Name { get; set; } = "XPath";
        public override ActivityGroup Group { get { return ActivityGroup.BrowserAccessibility; } }
        public XPathType XPathType { get; set; }
        public string XPathStr { get; set; } = "";
        public string FrameName { get; set; } = "";
        public string Attribute { get; set; } = "";
        public string RWVarName { get; set; } = "";
        public int Sleep { get; set; }
    }
}
