using System;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using ActivityDesigner;
using litcore;
using litsdk;
using litsqlite;
using Xunit;

namespace tests
{
    public class RunFlowTests
    {
        /// <summary>
        /// A step that waits until the test lets it go.
        /// </summary>
        public class WaitStep : ProcessActivity
        {
            public static readonly ManualResetEvent Go = new ManualResetEvent(false);
            public static volatile bool Started;
            public override void Execute(ActivityContext context) { Started = true; Go.WaitOne(); }
        }

        static Node Add(ActivityDesignerForm form, Activity step, int y, Node after = null)
        {
            var node = new Node { Activity = step, Bounds = new Rectangle(100, y, 160, 40) };
            form.project.Nodes.Add(node);
            if (after != null) form.Connect(after, node);
            return node;
        }

        static Sqlitedb Sqlite(string file, string sql, string save)
        {
            return new Sqlitedb { SqliteFile = file, Sql = sql, SaveVarName = save };
        }

        static void WaitForEnd(ActivityDesignerForm form)
        {
            Ui.WaitUntil(() => form.bot.State != BotState.Running && Ui.Get<ToolStripButton>(form, "runToolButton").Enabled);
        }

        [Fact]
        public void RunFillsVariablesAndEnablesRunAgain()
        {
            string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var form = Editors.Designer(Editors.Var("text", VariableType.文本), Editors.Var("n", VariableType.整数));
            Ui.Run(() =>
            {
                Node first = Add(form, Sqlite(db, "select 'hello'", "text"), 100);
                Add(form, Sqlite(db, "select 6*7", "n"), 200, first);
                form.RunCommand();
            });
            WaitForEnd(form);
            Ui.Run(() =>
            {
                var context = form.project.GetContext();
                Assert.Equal(("hello", 42), (context.GetStr("text"), context.GetInt("n")));
                Assert.Equal(BotState.Idle, form.bot.State);
                Assert.False(Ui.Get<ToolStripButton>(form, "stopToolButton").Enabled);
                Assert.Equal(FormWindowState.Normal, form.WindowState);
            });
        }

        [Fact]
        public void StopDuringAWaitingStepStopsBeforeTheNextStep()
        {
            string db = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var form = Editors.Designer(Editors.Var("n", VariableType.整数));
            WaitStep.Go.Reset();
            WaitStep.Started = false;
            Ui.Run(() =>
            {
                Node wait = Add(form, new WaitStep { Name = "wait" }, 100);
                Add(form, Sqlite(db, "select 1", "n"), 200, wait);
                form.RunCommand();
            });
            Ui.WaitUntil(() => WaitStep.Started && Ui.Get<ToolStripButton>(form, "stopToolButton").Enabled);
            Ui.Run(() => Ui.Get<ToolStripButton>(form, "stopToolButton").PerformClick());
            WaitStep.Go.Set();
            WaitForEnd(form);
            Assert.Equal(BotState.Stopped, Ui.Run(() => form.bot.State));
            Assert.Equal(0, Ui.Run(() => form.project.GetContext().GetInt("n")));
        }

        [Fact]
        public void AStepFailingValidationStopsTheRunAndIsNamed()
        {
            var form = Editors.Designer(Editors.Var("n", VariableType.整数));
            WaitStep.Started = false;
            Ui.Run(() =>
            {
                form.bot = null;
                Node wait = Add(form, new WaitStep { Name = "wait" }, 100);
                Node bad = Add(form, new Sqlitedb { Name = "bad step", SqliteFile = "x.db" }, 200, wait);
                form.RunCommand();
                Assert.Null(form.bot);
                Assert.Same(bad, form.selectedNode);
                Assert.Contains("bad step: SQL语句不能为空", Ui.Get<TextBox>(form, "outputTextBox").Text);
            });
            Assert.False(WaitStep.Started);
        }
    }
}
