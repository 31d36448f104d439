using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using DrawingResources;
using litcore;
using Pathfinding;

namespace ActivityDesigner
{
    internal partial class ActivityDesignerForm : Form, IMessageFilter
    {
        private System.ComponentModel.IContainer components;
        private SplitContainer mainSplitContainer;
        private Panel leftPanel;
        private SplitContainer rightSplitContainer;
        private Panel designPanel;
        private TextBox outputTextBox;
        private MenuStrip menuStrip;
        private ToolStripMenuItem fileMenu, fileMenuItem1, openMenuItem, saveMenuItem, fileMenuItem4, fileMenuItem5,
            fileMenuItem6, fileMenuItem7, fileMenuItem8, fileMenuItem9;
        private ToolStripSeparator fileSeparator1, fileSeparator2, fileSeparator3;
        private ToolStripMenuItem secondMenu, secondMenuItem1, secondMenuItem2, secondMenuItem3, secondMenuItem4, secondMenuItem5;
        private ToolStripSeparator secondSeparator;
        private ToolStripMenuItem thirdMenu, thirdMenuItem1, thirdMenuItem2, thirdMenuItem3, thirdSubMenu,
            thirdSubMenuItem1, thirdSubMenuItem2, thirdSubMenuItem3;
        private ToolStripSeparator thirdSeparator;
        private ToolStripMenuItem fourthMenu, fourthMenuItem1, fourthMenuItem2, fourthMenuItem3, fourthMenuItem4;
        private ToolStripMenuItem fifthMenu, fifthMenuItem1, fifthMenuItem2, fifthMenuItem3, fifthMenuItem4;
        private ToolStripSeparator fifthSeparator1, fifthSeparator2, fifthSeparator3;
        private ToolStripMenuItem sixthMenu, sixthMenuItem1, sixthMenuItem2, sixthMenuItem3, sixthMenuItem4, sixthMenuItem5;
        private ToolStripSeparator sixthSeparator1, sixthSeparator2;
        private StatusStrip statusStrip;
        private ToolStrip toolStrip;
        private ToolStripButton firstToolButton, openToolButton, saveToolButton, runToolButton, pauseToolButton,
            stopToolButton, variablesToolButton, eighthToolButton, ninthToolButton;
        private ToolStripSeparator toolSeparator1, toolSeparator2;
        private NotifyIcon notifyIcon;
        private ContextMenuStrip trayContextMenu;
        private ToolStripMenuItem trayMenuItem1, trayMenuItem2;
        private ToolStripSeparator traySeparator;
        private System.Windows.Forms.Timer timer;

        /// <summary>
        /// The run of one selected step: its stop token and node.
        /// </summary>
        private sealed class RunState
        {
            public CancellationTokenSource ctsStop { get; set; }
            public litcore.Node CurrentNode { get; set; }
        }

        private readonly RunState runState = new RunState();
        /// <summary>
        /// The thread of a single-step run; null when none runs.
        /// </summary>
        private Thread stepThread;
        /// <summary>
        /// The open project and its file (null until saved).
        /// </summary>
        internal litcore.Project project = new litcore.Project();
        internal string projectFile;
        /// <summary>
        /// The selected node on the canvas.
        /// </summary>
        internal litcore.Node selectedNode;

        public ActivityDesignerForm()
        {
            InitializeComponent();
            Icon = litstudio.API.DesignIcon;
            notifyIcon.Icon = Icon;
        }

        public bool PreFilterMessage(ref Message m)
        {
            return false;
        }

        private string GetText(int id)
        {
            return StringResources.StringTable.Get(id);
        }

        private Image GetFirstToolButtonImage()
        {
            return litstudio.Properties.Resources.打开;
        }

        private Image GetRunToolButtonImage()
        {
            return litstudio.Properties.Resources.暂停;
        }

        private Color GetImageTransparentColor()
        {
            return Color.Magenta;
        }

        /// <summary>
        /// Writes a line to the log pane from any thread.
        /// </summary>
        private void WriteLog(string text)
        {
            LogWriter writer = new LogWriter { Form = this, Text = text };
            if (IsHandleCreated && InvokeRequired)
            {
                BeginInvoke(new EventHandler(writer.AppendLogText), this, EventArgs.Empty);
            }
            else
            {
                writer.AppendLogText(this, EventArgs.Empty);
            }
        }

        private void ActivityDesignerForm_Load(object sender, EventArgs e)
        {
            leftPanel.Controls.Add(ActivityToolbox.ActivityDesignerForm.GetDesignerPanel());
            litsdk.API.WriteLog = WriteLog;
            litsdk.API.GetMainForm = () => this;
            litsdk.API.GetDesignActivityContext = () => project.GetContext();
            litsdk.API.GetDesignActivity = fullName => project.Nodes.ConvertAll(n => n.Activity).FindAll(a => a.GetType().FullName == fullName);
            typeof(Control).GetProperty("DoubleBuffered", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(designPanel, true);
            designPanel.BackColor = DrawingPalette.BackColor;
            designPanel.AllowDrop = true;
            designPanel.DragEnter += DesignPanel_DragEnter;
            designPanel.DragDrop += DesignPanel_DragDrop;
            designPanel.Paint += DesignPanel_Paint;
            designPanel.MouseDown += DesignPanel_MouseDown;
            designPanel.MouseMove += DesignPanel_MouseMove;
            designPanel.MouseUp += DesignPanel_MouseUp;
            designPanel.MouseDoubleClick += DesignPanel_MouseDoubleClick;
            OpenProject(new Project(), null);
        }

        /// <summary>
        /// Makes the project the open one.
        /// </summary>
        internal void OpenProject(Project project, string file)
        {
            this.project = project;
            projectFile = file;
            selectedNode = null;
            Text = StringResources.StringTable.Get(16996) + (file == null ? "" : " - " + Path.GetFileName(file));
            LayoutChanged();
        }

        #region Canvas

        internal static readonly Size NodeSize = new Size(160, 40);
        private readonly 基础线 line = new 基础线();
        private GraphicsPath[] connectors = new GraphicsPath[0];
        private Point dragOffset;
        private bool moving;
        private bool connecting;
        private Point connectEnd;

        /// <summary>
        /// A point on the canvas, scrolling taken into account, from a point of designPanel.
        /// </summary>
        private Point ToCanvas(Point p)
        {
            return new Point(p.X - designPanel.AutoScrollPosition.X, p.Y - designPanel.AutoScrollPosition.Y);
        }

        private static int Snap(int v)
        {
            return Math.Max(0, (v + DrawingPalette.ArrowSize / 2) / DrawingPalette.ArrowSize * DrawingPalette.ArrowSize);
        }

        internal Node NodeAt(Point canvasPoint)
        {
            return project.Nodes.FindLast(n => n.Bounds.Contains(canvasPoint));
        }

        /// <summary>
        /// The handle at a node's bottom centre from which a connection is dragged.
        /// </summary>
        private static Rectangle Handle(Node node)
        {
            return new Rectangle(node.Bounds.X + node.Bounds.Width / 2 - 6, node.Bounds.Bottom - 8, 12, 8);
        }

        /// <summary>
        /// Adds a new step of the given type as a node centred on the canvas point.
        /// </summary>
        internal Node AddNode(string activityFullName, Point canvasPoint)
        {
            litsdk.Activity activity = ActivityLoader.CreateActivity(activityFullName);
            if (activity == null) return null;
            Node node = new Node
            {
                Activity = activity,
                Bounds = new Rectangle(new Point(Snap(canvasPoint.X - NodeSize.Width / 2), Snap(canvasPoint.Y - NodeSize.Height / 2)), NodeSize),
            };
            project.Nodes.Add(node);
            selectedNode = node;
            LayoutChanged();
            return node;
        }

        /// <summary>
        /// Adds a port from one node to another, once.
        /// </summary>
        internal void Connect(Node from, Node to)
        {
            if (from == to || from.Ports.Exists(p => p.NextNodeId == to.Id)) return;
            from.Ports.Add(new Port { NextNodeId = to.Id });
            LayoutChanged();
        }

        /// <summary>
        /// Removes the selected node and the ports that lead to it.
        /// </summary>
        internal void DeleteSelectedNode()
        {
            if (selectedNode == null) return;
            string id = selectedNode.Id;
            project.Nodes.Remove(selectedNode);
            project.Nodes.ForEach(n => n.Ports.RemoveAll(p => p.NextNodeId == id));
            selectedNode = null;
            LayoutChanged();
        }

        /// <summary>
        /// Opens the selected step's editor; the node shows the new name.
        /// </summary>
        internal void EditSelectedNode()
        {
            if (selectedNode == null) return;
            EditorTable.Edit(selectedNode.Activity, this);
            designPanel.Invalidate();
        }

        /// <summary>
        /// Routes every connector again and sizes the scroll area after nodes or ports changed.
        /// </summary>
        private void LayoutChanged()
        {
            foreach (GraphicsPath old in connectors) old.Dispose();
            PathFinder finder = new PathFinder(project.Nodes);
            var paths = new System.Collections.Generic.List<GraphicsPath>();
            Size extent = Size.Empty;
            foreach (Node node in project.Nodes)
            {
                extent = new Size(Math.Max(extent.Width, node.Bounds.Right + 100), Math.Max(extent.Height, node.Bounds.Bottom + 100));
                foreach (Port port in node.Ports)
                {
                    Node next = project.Nodes.Find(n => n.Id == port.NextNodeId);
                    if (next == null) continue;
                    paths.Add(finder.FindPath(new Point(node.Bounds.X + node.Bounds.Width / 2, node.Bounds.Bottom),
                        new Point(next.Bounds.X + next.Bounds.Width / 2, next.Bounds.Top)));
                }
            }
            connectors = paths.ToArray();
            designPanel.AutoScrollMinSize = extent;
            designPanel.Invalidate();
        }

        private void DesignPanel_Paint(object sender, PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.TranslateTransform(designPanel.AutoScrollPosition.X, designPanel.AutoScrollPosition.Y);
            foreach (GraphicsPath path in connectors)
            {
                g.DrawPath(line.OutlinePen, path);
            }
            if (connecting && selectedNode != null)
            {
                g.DrawLine(line.OutlinePen, new Point(selectedNode.Bounds.X + selectedNode.Bounds.Width / 2, selectedNode.Bounds.Bottom), connectEnd);
            }
            foreach (Node node in project.Nodes)
            {
                Rectangle r = node.Bounds;
                g.FillRectangle(DrawingPalette.ShadowBrush, new Rectangle(r.X + 3, r.Y + 3, r.Width, r.Height));
                g.FillRectangle(line.BackgroundBrush, r);
                g.DrawRectangle(node == selectedNode ? DrawingPalette.SelectedPen : line.LinePen, r);
                g.DrawString(node.Activity.Name, line.TextFont, line.TextBrush, r, line.TextFormat);
                g.FillEllipse(line.FillBrush, Handle(node));
            }
        }

        private void DesignPanel_DragEnter(object sender, DragEventArgs e)
        {
            TreeNode item = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            e.Effect = item != null && !string.IsNullOrEmpty(item.Name) ? DragDropEffects.Move : DragDropEffects.None;
        }

        private void DesignPanel_DragDrop(object sender, DragEventArgs e)
        {
            TreeNode item = e.Data.GetData(typeof(TreeNode)) as TreeNode;
            if (item == null || string.IsNullOrEmpty(item.Name)) return;
            AddNode(item.Name, ToCanvas(designPanel.PointToClient(new Point(e.X, e.Y))));
        }

        private void DesignPanel_MouseDown(object sender, MouseEventArgs e)
        {
            ActiveControl = null;
            Point p = ToCanvas(e.Location);
            selectedNode = NodeAt(p);
            if (selectedNode != null && e.Button == MouseButtons.Left)
            {
                connecting = Handle(selectedNode).Contains(p);
                moving = !connecting;
                dragOffset = new Point(p.X - selectedNode.Bounds.X, p.Y - selectedNode.Bounds.Y);
                connectEnd = p;
            }
            designPanel.Invalidate();
        }

        private void DesignPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (selectedNode == null || e.Button != MouseButtons.Left) return;
            Point p = ToCanvas(e.Location);
            if (moving)
            {
                Point to = new Point(Snap(p.X - dragOffset.X), Snap(p.Y - dragOffset.Y));
                if (to == selectedNode.Bounds.Location) return;
                selectedNode.Bounds = new Rectangle(to, selectedNode.Bounds.Size);
                LayoutChanged();
            }
            else if (connecting)
            {
                connectEnd = p;
                designPanel.Invalidate();
            }
        }

        private void DesignPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (connecting && selectedNode != null)
            {
                Node target = NodeAt(ToCanvas(e.Location));
                if (target != null) Connect(selectedNode, target);
            }
            moving = connecting = false;
            designPanel.Invalidate();
        }

        private void DesignPanel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            selectedNode = NodeAt(ToCanvas(e.Location));
            EditSelectedNode();
        }

        #endregion

        #region Commands

        private void NewProject()
        {
            OpenProject(new Project(), null);
        }

        /// <summary>
        /// Opens a project file; a file that is not a project shows an error and keeps the open
        /// project.
        /// </summary>
        internal bool OpenFile(string file)
        {
            Project opened = null;
            try
            {
                opened = Project.GetProject(File.ReadAllText(file, Encoding.UTF8));
            }
            catch (IOException)
            {
            }
            if (opened == null)
            {
                MessageBox.Show(this, "Not a project: " + file, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            OpenProject(opened, file);
            return true;
        }

        private void OpenCommand()
        {
            using (OpenFileDialog dialog = new OpenFileDialog { Filter = "Project (*.prj)|*.prj" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) OpenFile(dialog.FileName);
            }
        }

        internal void SaveFile(string file)
        {
            File.WriteAllText(file, project.ToJson(), Encoding.UTF8);
            projectFile = file;
            Text = StringResources.StringTable.Get(16996) + " - " + Path.GetFileName(file);
        }

        private void SaveCommand()
        {
            if (projectFile == null) SaveAsCommand();
            else SaveFile(projectFile);
        }

        private void SaveAsCommand()
        {
            using (SaveFileDialog dialog = new SaveFileDialog { Filter = "Project (*.prj)|*.prj", DefaultExt = "prj" })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK) SaveFile(dialog.FileName);
            }
        }

        private void VariablesCommand()
        {
            using (var dialog = new VariableNameDialogs.VariablesDialog(project)) dialog.ShowDialog(this);
        }

        private void ProjectPropertiesCommand()
        {
            using (var dialog = new VariableNameDialogs.ProjectNotesDialog(project)) dialog.ShowDialog(this);
        }

        private void OptionsCommand()
        {
            using (var dialog = new AutoSaveUi.OptionsForm()) dialog.ShowDialog(this);
        }

        private void AboutCommand()
        {
            using (var dialog = new ProductInfo.AboutForm()) dialog.ShowDialog(this);
        }

        private void DocumentationCommand()
        {
            try
            {
                Process.Start(litstudio.API.DocUrl);
            }
            catch (Exception ex)
            {
                WriteLog(ex.Message);
            }
        }

        private void ActivityStoreCommand()
        {
            ActivityBrowser.MainForm store = ActivityBrowser.MainForm.GetInstance();
            if (!store.Visible) store.Show(this);
            store.Activate();
        }

        private void CaptchaProfilesCommand()
        {
            CaptchaEditor.CaptchaProfiles.Show(this);
        }

        /// <summary>
        /// The running (or paused) flow, if any.
        /// </summary>
        internal BotRunner bot;

        /// <summary>
        /// Runs the whole flow on a worker thread, or continues it when paused. A step that fails
        /// validation is selected and its error logged, and nothing runs.
        /// </summary>
        internal void RunCommand()
        {
            if (bot != null && bot.State == litsdk.BotState.Paused)
            {
                bot.Continue();
                return;
            }
            if (bot != null && bot.State == litsdk.BotState.Running || stepThread != null) return;
            BotRunner runner = new BotRunner(project);
            runner.InitAction();
            Node failed = null;
            string error = runner.Validate(ref failed);
            if (error != null)
            {
                selectedNode = failed;
                designPanel.Invalidate();
                WriteLog(failed.Activity.Name + ": " + error);
                return;
            }
            bot = runner;
            BotStateHandler handler = new BotStateHandler { Bot = runner, MainForm = this };
            runner.StateChanged += (s, e) => BeginInvoke(new EventHandler(handler.UpdateBotButtons), s, e);
            LayoutStorage.LayoutState.LastLocation = Location;
            LayoutStorage.LayoutState.LastSize = Size;
            LayoutStorage.LayoutState.IsPositionSaved = true;
            WindowState = FormWindowState.Minimized;
            runner.Start(project.Nodes.Find(n => !project.Nodes.Exists(new PortFinder { TargetNode = n }.HasPortTo)));
        }

        private void PauseCommand()
        {
            bot?.Pause();
        }

        /// <summary>
        /// Stops the flow before its next step, or aborts the single step that runs.
        /// </summary>
        private void StopCommand()
        {
            bot?.Stop();
            Thread step = stepThread;
            if (step != null)
            {
                runState.ctsStop?.Cancel();
                step.Abort();
            }
        }

        /// <summary>
        /// Runs the selected step alone with the design's variables.
        /// </summary>
        private void RunSelectedStepCommand()
        {
            if (selectedNode == null || stepThread != null || bot != null && bot.State != litsdk.BotState.Idle && bot.State != litsdk.BotState.Stopped) return;
            if (!(selectedNode.Activity is litsdk.ProcessActivity process))
            {
                WriteLog(selectedNode.Activity.Name + ": this step does not run on its own.");
                return;
            }
            ActivityRunner runner = new ActivityRunner { Process = process, Owner = this, CurrentNode = selectedNode, ShouldActivate = true };
            runState.CurrentNode = selectedNode;
            runToolButton.Enabled = false;
            stepThread = new Thread(runner.Run) { IsBackground = true };
            stepThread.Start();
        }

        /// <summary>
        /// The toolbox keeps the platform filters (a store install resets them); the menu shows and
        /// toggles its flags.
        /// </summary>
        private static ActivityToolbox.ActivityDesignerForm Toolbox { get { return ActivityToolbox.ActivityDesignerForm.Instance; } }

        private void ThirdSubMenu_DropDownOpening(object sender, EventArgs e)
        {
            thirdSubMenuItem1.Checked = Toolbox.showWinForm;
            thirdSubMenuItem2.Checked = Toolbox.showFront;
            thirdSubMenuItem3.Checked = Toolbox.showLinux;
        }

        private void ThirdSubMenuItem1_Click(object sender, EventArgs e) { Toolbox.ReloadWithOptions(!Toolbox.showWinForm, Toolbox.showFront, Toolbox.showLinux); }
        private void ThirdSubMenuItem2_Click(object sender, EventArgs e) { Toolbox.ReloadWithOptions(Toolbox.showWinForm, !Toolbox.showFront, Toolbox.showLinux); }
        private void ThirdSubMenuItem3_Click(object sender, EventArgs e) { Toolbox.ReloadWithOptions(Toolbox.showWinForm, Toolbox.showFront, !Toolbox.showLinux); }

        /// <summary>
        /// Saves the open project every minute when AutoSave is on and it has a file.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            if (litstudio.Option.option.AutoSave && projectFile != null)
            {
                SaveFile(projectFile);
            }
        }

        private void ActivityDesignerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            notifyIcon.Visible = false;
        }

        private void ActivityDesignerForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (ActiveControl is TextBoxBase) return;
            switch (e.KeyData)
            {
                case Keys.Delete: DeleteSelectedNode(); break;
                case Keys.Control | Keys.N: NewProject(); break;
                case Keys.Control | Keys.O: OpenCommand(); break;
                case Keys.Control | Keys.S: SaveCommand(); break;
                case Keys.F5: RunCommand(); break;
                default: return;
            }
            e.Handled = true;
        }

        private void ShowWindow()
        {
            Show();
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            Activate();
        }

        private void NotifyIcon_DoubleClick(object sender, EventArgs e) { ShowWindow(); }
        private void TrayMenuItem1_Click(object sender, EventArgs e) { ShowWindow(); }
        private void FileMenu_Click(object sender, EventArgs e) { ShowWindow(); }
        private void FileMenuItem1_Click(object sender, EventArgs e) { NewProject(); }
        private void OpenMenuItem_Click(object sender, EventArgs e) { OpenCommand(); }
        private void SaveMenuItem_Click(object sender, EventArgs e) { SaveCommand(); }
        private void FileMenuItem4_Click(object sender, EventArgs e) { SaveAsCommand(); }
        private void FileMenuItem6_Click(object sender, EventArgs e) { ProjectPropertiesCommand(); }
        private void FileMenuItem7_Click(object sender, EventArgs e) { OptionsCommand(); }
        private void FileMenuItem8_Click(object sender, EventArgs e) { ActivityStoreCommand(); }
        private void FileMenuItem9_Click(object sender, EventArgs e) { Close(); }
        private void SecondMenuItem1_Click(object sender, EventArgs e) { EditSelectedNode(); }
        private void SecondMenuItem2_Click(object sender, EventArgs e) { DeleteSelectedNode(); }
        private void SecondMenuItem3_Click(object sender, EventArgs e) { RunSelectedStepCommand(); }
        private void SecondMenuItem4_Click(object sender, EventArgs e) { VariablesCommand(); }
        private void SecondMenuItem5_Click(object sender, EventArgs e) { ProjectPropertiesCommand(); }
        private void ThirdMenuItem1_Click(object sender, EventArgs e) { ActivityStoreCommand(); }
        private void ThirdMenuItem2_Click(object sender, EventArgs e) { CaptchaProfilesCommand(); }
        private void ThirdMenuItem3_Click(object sender, EventArgs e) { OptionsCommand(); }
        private void FourthMenuItem1_Click(object sender, EventArgs e) { RunCommand(); }
        private void FourthMenuItem2_Click(object sender, EventArgs e) { PauseCommand(); }
        private void FourthMenuItem3_Click(object sender, EventArgs e) { StopCommand(); }
        private void FourthMenuItem4_Click(object sender, EventArgs e) { RunSelectedStepCommand(); }
        private void FifthMenuItem1_Click(object sender, EventArgs e) { VariablesCommand(); }
        private void FifthMenuItem2_Click(object sender, EventArgs e) { ProjectPropertiesCommand(); }
        private void FifthMenuItem3_Click(object sender, EventArgs e) { CaptchaProfilesCommand(); }
        private void FifthMenuItem4_Click(object sender, EventArgs e) { OptionsCommand(); }
        private void SixthMenuItem1_Click(object sender, EventArgs e) { DocumentationCommand(); }
        private void SixthMenuItem2_Click(object sender, EventArgs e) { DocumentationCommand(); }
        private void SixthMenuItem3_Click(object sender, EventArgs e) { ActivityStoreCommand(); }
        private void SixthMenuItem4_Click(object sender, EventArgs e) { CaptchaProfilesCommand(); }
        private void SixthMenuItem5_Click(object sender, EventArgs e) { AboutCommand(); }
        private void RunToolButton_Click(object sender, EventArgs e) { RunCommand(); }
        private void PauseToolButton_Click(object sender, EventArgs e) { PauseCommand(); }
        private void StopToolButton_Click(object sender, EventArgs e) { StopCommand(); }
        private void VariablesToolButton_Click(object sender, EventArgs e) { VariablesCommand(); }
        private void EighthToolButton_Click(object sender, EventArgs e) { RunSelectedStepCommand(); }
        private void NinthToolButton_Click(object sender, EventArgs e) { ActivityStoreCommand(); }

        #endregion
    }
}
