namespace litcore.ictype
{
    /// <summary>
    /// 系统命令
    /// </summary>
    public enum CommondType
    {
        lockscreen,
        logoff,
        restart,
        shutdown,
    }

    /// <summary>
    /// Cookie 操作
    /// </summary>
    public enum CookieType
    {
        SetAddCookieToFile,
        SetGetCookieFromFile,
        SetSaveCookieToFile,
        SetSaveCookieToVariable,
        SetGetCookieFromVariable,
        SetLoadCookieFromFile,
        SetAddCookieFromVariable,
        SetLoadCookieFromVariable,
    }

    /// <summary>
    /// 鼠标操作方式
    /// </summary>
    public enum MouseType
    {
        窗体坐标点击,
        文字定位,
        移动点击,
    }

    /// <summary>
    /// 截图范围
    /// </summary>
    public enum ScreenShotType
    {
        TargetWindow,
        ElementArea,
    }

    /// <summary>
    /// 滚动方式
    /// </summary>
    public enum ScrollType
    {
        Top,
        Bottom,
        Down,
        Up,
    }

    /// <summary>
    /// 切换目标
    /// </summary>
    public enum SwitchTabType
    {
        WEB_BROWSER,
        NEW_WINDOW,
        IFRAME,
        MAIN_WINDOW,
    }

    /// <summary>
    /// XPath 类型
    /// </summary>
    public enum XPathType
    {
        WebXPath,
        UIAXPath,
        SeleniumXPath,
    }
}
