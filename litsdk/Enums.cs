namespace litsdk
{
    /// <summary>
    /// 工具箱分组；20、21、22 的步骤在窗口线程上执行
    /// </summary>
    public enum ActivityGroup
    {
        Window = 1,
        WindowAction = 2,
        Browser = 20,
        BrowserAction = 21,
        BrowserAccessibility = 22,
        Database = 3,
        数据库 = Database,
        SqlServer = 4,
        Api = 5,
        Mouse = 6,
        Keyboard = 7,
        Files = 8,
        Excel = 9,
        Web = 10,
        Log = 11,
    }

    /// <summary>
    /// 运行状态：0 空闲，1 运行，2 暂停，3 停止
    /// </summary>
    public enum BotState
    {
        Idle = 0,
        Running = 1,
        Paused = 2,
        Stopped = 3,
    }

    /// <summary>
    /// 变量类型
    /// </summary>
    public enum VariableType
    {
        文本 = 0,
        String = 文本,
        STR = 文本,
        STRING = 文本,
        整数 = 1,
        INT = 整数,
        纯文本列表 = 2,
        LIST = 纯文本列表,
        表 = 3,
    }
}
