using System;
using litsdk;

namespace litcore
{
    /// <summary>
    /// 运行一个项目的流程
    /// </summary>
    public class BotRunner
    {
        readonly Project project;
        BotState state = BotState.Idle;

        public BotRunner(Project project)
        {
            this.project = project;
        }

        public event EventHandler StateChanged;

        public BotState State
        {
            get { return state; }
            private set
            {
                state = value;
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
}
