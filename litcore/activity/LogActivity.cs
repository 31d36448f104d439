using litsdk;

namespace litcore.activity
{
    /// <summary>
    /// 写日志
    /// </summary>
    [ActivityInfo(Name = "Log", Index = 0, IsLinux = true)]
    public class LogActivity : Activity
    {
        public override string Name { get; set; } = "Log";
        public override ActivityGroup Group { get { return ActivityGroup.Log; } }
        public string LogFormat { get; set; } = "";
    }
}
