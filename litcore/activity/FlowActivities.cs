using litcore.type;
using litsdk;

namespace litcore.activity
{
    /// <summary>
    /// 判断步骤的基类，工具箱在名称后加 [Decision]
    /// </summary>
    public abstract class DecisionActivity : Activity
    {
    }

    /// <summary>
    /// 循环开始
    /// </summary>
    public class LoopStartActivity : Activity
    {
        public override string Name { get; set; } = "Loop";
        public LoopType LoopType { get; set; }
        public int Number { get; set; } = 1;
        public string ListVarName { get; set; } = "";
        public string SaveVarName { get; set; } = "";
        public string IntVarName { get; set; } = "";
        public string TableVarName { get; set; } = "";
    }

    /// <summary>
    /// 顺序
    /// </summary>
    public class SequenceActivity : Activity
    {
        public override string Name { get; set; } = "Sequence";
    }

    /// <summary>
    /// 等待
    /// </summary>
    public class SleepActivity : Activity
    {
        public override string Name { get; set; } = "Sleep";
    }

    /// <summary>
    /// 捕获错误
    /// </summary>
    public class ErrorCatchActivity : Activity
    {
        public override string Name { get; set; } = "Catch Error";
    }

    /// <summary>
    /// 调用项目
    /// </summary>
    public class ProjectActivity : Activity
    {
        public override string Name { get; set; } = "Project";
        public string FilePath { get; set; } = "";
        public string Bak { get; set; } = "";
        public bool UseAsyn { get; set; }
        public int ThreadNum { get; set; } = 1;
    }

    /// <summary>
    /// 结束
    /// </summary>
    public class EndActivity : Activity
    {
        public override string Name { get; set; } = "End";
    }
}
