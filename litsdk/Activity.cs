using Newtonsoft.Json;

namespace litsdk
{
    /// <summary>
    /// 流程步骤的基类
    /// </summary>
    public abstract class Activity
    {
        /// <summary>
        /// 名称
        /// </summary>
        public virtual string Name { get; set; }

        /// <summary>
        /// 工具箱分组
        /// </summary>
        [JsonIgnore]
        public virtual ActivityGroup Group { get { return ActivityGroup.Api; } }

        /// <summary>
        /// 检查设置，出错时抛出异常
        /// </summary>
        public virtual void Validate(ActivityContext context)
        {
        }

        /// <summary>
        /// 没有专用编辑器的步骤使用通用设置窗口
        /// </summary>
        public virtual void ShowConfig()
        {
            API.ShowSystemConfigForm(this);
        }
    }

    /// <summary>
    /// 可执行的步骤
    /// </summary>
    public abstract class ProcessActivity : Activity
    {
        /// <summary>
        /// 执行
        /// </summary>
        public abstract void Execute(ActivityContext context);
    }
}
