/*
 * Nested helpers that carry state from the designer form into delegates, which run on a worker
 * thread or are sent to the form's thread through Invoke. ActivityRunner runs one step of a
 * process. It validates the step, creates a cancellation source on the form's runState, and runs
 * the step either directly or on the main form's thread through ActivityScope. It then resets the
 * form's stepThread and runState and marshals OnRunFinished back to the form. BotStateHandler maps
 * a bot's state onto the toolbar buttons, LogWriter appends one line of output, and PortFinder
 * tests whether a node has a port leading to a target node.
 */
using System;
using System.Threading;
using System.Windows.Forms;
namespace ActivityDesigner
{
    internal partial class ActivityDesignerForm : Form, IMessageFilter
    {
        /// <summary>
        /// Holds everything one step run needs, so that Run can execute without arguments.
        /// Owner.stepThread and Owner.runState are shared with the form and reset in the finally
        /// block.
        /// </summary>
        private sealed class ActivityRunner
        {
            public litsdk.ProcessActivity Process;
            public ActivityDesignerForm Owner;
            public litcore.Node CurrentNode;
            public bool WasMinimized;
            public bool ShouldActivate;
            public EventHandler RestoreHandler;

            internal void Run()
            {
                try
                {
                    // ActivityScope carries the context into RunProcess because the EventHandler
                    // passed to Invoke has no slot for it.
                    ActivityScope scope = new ActivityScope();
                    scope.Runner = this;
                    scope.Context = litsdk.API.GetDesignActivityContext.Invoke();
                    // If validation throws, execution is skipped and control goes straight to the
                    // catch.
                    Process.Validate(scope.Context);
                    // A fresh source is created for each run. The catch reads it to tell a
                    // requested stop apart from a real failure.
                    Owner.runState.ctsStop = new CancellationTokenSource();
                    // Steps in the three browser groups run on the main form's thread; every
                    // other step runs on the calling thread.
                    if (CurrentNode.Activity.Group == litsdk.ActivityGroup.Browser
                        || CurrentNode.Activity.Group == litsdk.ActivityGroup.BrowserAction
                        || CurrentNode.Activity.Group == litsdk.ActivityGroup.BrowserAccessibility)
                    {
                        // Invoke blocks until RunProcess returns on the main form's thread, so the
                        // finally block only runs after the step has ended. An exception thrown
                        // there is rethrown on this thread and reaches the catch.
                        litsdk.API.GetMainForm.Invoke().Invoke(new EventHandler(scope.RunProcess));
                    }
                    else
                    {
                        Process.Execute(scope.Context);
                    }
                }
                catch (Exception e)
                {
                    // An exception that follows a cancellation request is treated as a stop and is
                    // not logged.
                    if (Owner.runState.ctsStop == null || !Owner.runState.ctsStop.IsCancellationRequested)
                    {
                        litsdk.API.WriteLog.Invoke(StringResources.StringTable.iJJv37ax8o(34868) + e.Message);
                    }
                }
                finally
                {
                    // The cleanup runs only while stepThread is still set, and clearing it first
                    // means the cleanup runs at most once per run.
                    if (Owner.stepThread != null)
                    {
                        Owner.stepThread = null;
                        Owner.runState.CurrentNode = null;
                        Owner.runState.ctsStop = null;
                        // Invoke on a disposed form throws, so the restore step is skipped while
                        // the form is closing.
                        if (!Owner.IsDisposed && !Owner.Disposing)
                        {
                            if (RestoreHandler == null)
                            {
                                // The handler is built on first use and reused on later runs of
                                // the same runner.
                                RestoreHandler = new EventHandler(OnRunFinished);
                            }
                            // Invoke waits for OnRunFinished to finish on the form's thread before
                            // the final log line is written.
                            Owner.Invoke(RestoreHandler);
                        }
                        litsdk.API.WriteLog.Invoke(StringResources.StringTable.iJJv37ax8o(34886));
                    }
                }
            }

            /// <summary>
            /// Runs on the form's thread. It turns runToolButton back on and puts the window back at
            /// its saved location and size if it was minimized for the run.
            /// </summary>
            internal void OnRunFinished(object sender, EventArgs e)
            {
                Owner.runToolButton.Enabled = true;
                if (WasMinimized)
                {
                    Owner.WindowState = FormWindowState.Normal;
                    Owner.Location = LayoutStorage.LayoutState.LastLocation;
                    Owner.Size = LayoutStorage.LayoutState.LastSize;
                }
                if (ShouldActivate)
                {
                    Owner.Activate();
                }
            }
        }

        private sealed class ActivityScope
        {
            public litsdk.ActivityContext Context;
            public ActivityRunner Runner;

            /// <summary>
            /// Runs on the main form's thread; anything it throws propagates back through Invoke to
            /// Run's catch.
            /// </summary>
            internal void RunProcess(object sender, EventArgs e)
            {
                Runner.Process.Execute(Context);
            }
        }

        /// <summary>
        /// Binds one bot to the form so that its EventHandler-shaped methods can be passed to
        /// Invoke.
        /// </summary>
        private sealed class BotStateHandler
        {
            public litcore.BotRunner Bot;
            public ActivityDesignerForm MainForm;

            internal void UpdateBotButtons(object sender, EventArgs e)
            {
                // Idle and Stopped turn on only runToolButton, Running turns on the other two,
                // and Paused turns off only pauseToolButton. Any other state leaves the buttons as
                // they are.
                switch (Bot.State)
                {
                    case litsdk.BotState.Idle:
                    case litsdk.BotState.Stopped:
                        MainForm.runToolButton.Enabled = true;
                        MainForm.pauseToolButton.Enabled = MainForm.stopToolButton.Enabled = false;
                        // A failed Invoke, such as one on a form disposed between the check and
                        // the call, is swallowed so this method does not throw.
                        try
                        {
                            if (!MainForm.IsDisposed && !MainForm.Disposing)
                            {
                                MainForm.Invoke(new EventHandler(RestoreWindow));
                            }
                        }
                        catch
                        {
                        }
                        break;
                    case litsdk.BotState.Running:
                        MainForm.runToolButton.Enabled = false;
                        MainForm.pauseToolButton.Enabled = MainForm.stopToolButton.Enabled = true;
                        break;
                    case litsdk.BotState.Paused:
                        MainForm.pauseToolButton.Enabled = false;
                        MainForm.runToolButton.Enabled = MainForm.stopToolButton.Enabled = true;
                        break;
                }
            }

            internal void RestoreWindow(object sender, EventArgs e)
            {
                // The saved bounds are applied only while the window is still minimized, so a layout
                // the user chose during the run stays.
                if (MainForm.WindowState == FormWindowState.Minimized && LayoutStorage.LayoutState.IsPositionSaved)
                {
                    MainForm.WindowState = FormWindowState.Normal;
                    MainForm.Location = LayoutStorage.LayoutState.LastLocation;
                    MainForm.Size = LayoutStorage.LayoutState.LastSize;
                }
            }
        }

        /// <summary>
        /// Holds one line of text so that AppendLogText, an EventHandler, can carry it to the
        /// form's thread.
        /// </summary>
        private sealed class LogWriter
        {
            public ActivityDesignerForm Form;
            public string Text;

            internal void AppendLogText(object sender, EventArgs e)
            {
                // Once the box holds more than 5000 lines it is cleared completely. With 5001
                // lines, for example, only the newly appended entry remains after this call.
                if (Form.outputTextBox.Lines.Length > 5000)
                {
                    Form.outputTextBox.Clear();
                }
                // A fixed table string is appended after Text, so each call adds one entry.
                Form.outputTextBox.AppendText(Text + StringResources.StringTable.iJJv37ax8o(1436));
            }
        }

        /// <summary>
        /// Binds a target node so that a Predicate over ports can compare against it.
        /// </summary>
        private sealed class PortFinder
        {
            public litcore.Node TargetNode;
            public Predicate<litcore.Port> PortMatch;

            internal bool HasPortTo(litcore.Node node)
            {
                // The predicate is created once and cached, so repeated HasPortTo calls reuse one
                // delegate.
                if (PortMatch == null)
                {
                    PortMatch = new Predicate<litcore.Port>(MatchesNextNode);
                }
                // Find yields null when no port matches, so a node with no ports, or with no port
                // pointing at TargetNode, gives false.
                return node.Ports.Find(PortMatch) != null;
            }

            /// <summary>
            /// Ports are matched by Id, not by node reference, and TargetNode must be set before
            /// the first call.
            /// </summary>
            internal bool MatchesNextNode(litcore.Port port)
            {
                return port.NextNodeId == TargetNode.Id;
            }
        }
    }
}
