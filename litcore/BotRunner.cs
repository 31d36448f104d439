using System;
using System.Threading;
using litsdk;

namespace litcore
{
    /// <summary>
    /// 运行一个项目的流程：从没有连线指向的节点开始，依次执行每个可执行步骤，沿节点的连线前进
    /// </summary>
    public class BotRunner
    {
        readonly Project project;
        readonly ManualResetEvent resume = new ManualResetEvent(true);
        volatile bool stopping;
        BotState state = BotState.Idle;

        public BotRunner(Project project)
        {
            this.project = project;
        }

        /// <summary>
        /// 状态改变时（在运行的线程上）触发
        /// </summary>
        public event EventHandler StateChanged;

        /// <summary>
        /// 本次运行的上下文（项目的变量和命名配置）
        /// </summary>
        public ActivityContext Context { get; private set; }

        /// <summary>
        /// 正在执行的节点
        /// </summary>
        public Node CurrentNode { get; private set; }

        public BotState State
        {
            get { return state; }
            private set
            {
                state = value;
                StateChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 变量回到初始值，建立运行的上下文
        /// </summary>
        public void InitAction()
        {
            project.ClearVariables();
            Context = project.GetContext();
        }

        /// <summary>
        /// 检查每个步骤；有错误时 node 为出错的节点，返回错误信息，否则返回 null
        /// </summary>
        public string Validate(ref Node node)
        {
            if (Context == null) InitAction();
            foreach (Node n in project.Nodes)
            {
                try
                {
                    n.Activity.Validate(Context);
                }
                catch (Exception e)
                {
                    node = n;
                    return e.Message;
                }
            }
            return null;
        }

        /// <summary>
        /// 没有连线指向的第一个节点
        /// </summary>
        public Node FindStart()
        {
            return project.Nodes.Find(n => !project.Nodes.Exists(m => m.Ports.Exists(p => p.NextNodeId == n.Id)));
        }

        /// <summary>
        /// 在新线程上运行
        /// </summary>
        public void Start(Node start = null)
        {
            stopping = false;
            resume.Set();
            State = BotState.Running;
            new Thread(() => Run(start)) { IsBackground = true }.Start();
        }

        /// <summary>
        /// 在当前线程上运行到结束、停止或出错（错误写入日志）
        /// </summary>
        public void Run(Node start = null)
        {
            if (Context == null) InitAction();
            if (State != BotState.Running) State = BotState.Running;
            Node node = start ?? FindStart();
            bool failed = false;
            try
            {
                while (node != null)
                {
                    resume.WaitOne();
                    if (stopping) break;
                    CurrentNode = node;
                    API.WriteLog?.Invoke("▶ " + node.Activity.Name);
                    (node.Activity as ProcessActivity)?.Execute(Context);
                    Port port = node.Ports.Count > 0 ? node.Ports[0] : null;
                    node = port == null ? null : project.Nodes.Find(n => n.Id == port.NextNodeId);
                }
            }
            catch (Exception e)
            {
                failed = true;
                API.WriteLog?.Invoke(node.Activity.Name + ": " + e.Message);
            }
            finally
            {
                CurrentNode = null;
                State = stopping || failed ? BotState.Stopped : BotState.Idle;
            }
        }

        /// <summary>
        /// 在下一个步骤之前暂停
        /// </summary>
        public void Pause()
        {
            if (State != BotState.Running) return;
            resume.Reset();
            State = BotState.Paused;
        }

        public void Continue()
        {
            if (State != BotState.Paused) return;
            State = BotState.Running;
            resume.Set();
        }

        /// <summary>
        /// 在下一个步骤之前停止
        /// </summary>
        public void Stop()
        {
            stopping = true;
            resume.Set();
        }
    }
}
