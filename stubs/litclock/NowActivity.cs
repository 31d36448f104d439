// 活动商店替身（stubs/store）提供下载的插件：一个步骤，把当前时间写入文本变量。
using System;
using litsdk;

namespace litclock
{
    /// <summary>
    /// 当前时间
    /// </summary>
    [ActivityInfo(Name = "Now", Index = 1, IsLinux = true)]
    public class NowActivity : ProcessActivity
    {
        public override string Name { get; set; } = "Now";
        public override ActivityGroup Group { get { return ActivityGroup.Api; } }
        /// <summary>
        /// 时间格式
        /// </summary>
        public string Format { get; set; } = "yyyy-MM-dd HH:mm:ss";
        /// <summary>
        /// 保存到的文本变量
        /// </summary>
        public string SaveVarName { get; set; } = "";

        public override void Execute(ActivityContext context)
        {
            context.SetVarStr(SaveVarName, DateTime.Now.ToString(Format));
        }
    }
}
