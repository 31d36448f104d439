using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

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
        private ToolStripButton firstToolButton, openToolButton, saveToolButton, fourthToolButton, pauseToolButton,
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

        private readonly RunState CfmZQWg5uh = new RunState();
        /// <summary>
        /// The thread of a single-step run; null when none runs.
        /// </summary>
        private Thread ni4ZPLeKwr;
        /// <summary>
        /// The open project and its file (null until saved).
        /// </summary>
        internal litcore.Project project = new litcore.Project();
        internal string projectFile;
        /// <summary>
        /// The selected node on the canvas.
        /// </summary>
        internal litcore.Node selectedNode;

        private ToolStripButton tJdZXTJs22 { get { return fourthToolButton; } }
        private ToolStripButton HpsZdYPMnA { get { return pauseToolButton; } }
        private ToolStripButton R3WZqsG0OX { get { return stopToolButton; } }
        private TextBox K2V1V25PhC { get { return outputTextBox; } }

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

        private object GetText(int id)
        {
            return StringResources.StringTable.Get(id);
        }

        private Image GetFirstToolButtonImage()
        {
            return litstudio.Properties.Resources.打开;
        }

        private object GetFourthToolButtonImage()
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
            leftPanel.Controls.Add(ActivityDesigner3.ActivityDesignerForm.GetDesignerPanel());
            litsdk.API.WriteLog = WriteLog;
            litsdk.API.GetMainForm = () => this;
            litsdk.API.GetDesignActivityContext = () => project.GetContext();
            litsdk.API.GetDesignActivity = fullName => project.Nodes.ConvertAll(n => n.Activity).FindAll(a => a.GetType().FullName == fullName);
            OpenProject(new litcore.Project(), null);
        }

        /// <summary>
        /// Makes the project the open one.
        /// </summary>
        internal void OpenProject(litcore.Project project, string file)
        {
            this.project = project;
            projectFile = file;
            selectedNode = null;
            Text = StringResources.StringTable.Get(16996) + (file == null ? "" : " - " + System.IO.Path.GetFileName(file));
            designPanel.Invalidate();
        }

        private void ActivityDesignerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            notifyIcon.Visible = false;
        }

        private void ActivityDesignerForm_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void ShowWindow()
        {
            Show();
            if (WindowState == FormWindowState.Minimized) WindowState = FormWindowState.Normal;
            Activate();
        }

        private void NotifyIcon_DoubleClick(object sender, EventArgs e) { ShowWindow(); }
        private void TrayMenuItem1_Click(object sender, EventArgs e) { ShowWindow(); }
        private void FileMenuItem9_Click(object sender, EventArgs e) { Close(); }

        private void FileMenu_Click(object sender, EventArgs e) { }
        private void FileMenuItem1_Click(object sender, EventArgs e) { }
        private void OpenMenuItem_Click(object sender, EventArgs e) { }
        private void SaveMenuItem_Click(object sender, EventArgs e) { }
        private void FileMenuItem4_Click(object sender, EventArgs e) { }
        private void FileMenuItem6_Click(object sender, EventArgs e) { }
        private void FileMenuItem7_Click(object sender, EventArgs e) { }
        private void FileMenuItem8_Click(object sender, EventArgs e) { }
        private void SecondMenuItem1_Click(object sender, EventArgs e) { }
        private void SecondMenuItem2_Click(object sender, EventArgs e) { }
        private void SecondMenuItem3_Click(object sender, EventArgs e) { }
        private void SecondMenuItem4_Click(object sender, EventArgs e) { }
        private void SecondMenuItem5_Click(object sender, EventArgs e) { }
        private void ThirdMenuItem1_Click(object sender, EventArgs e) { }
        private void ThirdMenuItem2_Click(object sender, EventArgs e) { }
        private void ThirdMenuItem3_Click(object sender, EventArgs e) { }
        private void ThirdSubMenu_DropDownOpening(object sender, EventArgs e) { }
        private void ThirdSubMenuItem1_Click(object sender, EventArgs e) { }
        private void ThirdSubMenuItem2_Click(object sender, EventArgs e) { }
        private void ThirdSubMenuItem3_Click(object sender, EventArgs e) { }
        private void FourthMenuItem1_Click(object sender, EventArgs e) { }
        private void FourthMenuItem2_Click(object sender, EventArgs e) { }
        private void FourthMenuItem3_Click(object sender, EventArgs e) { }
        private void FourthMenuItem4_Click(object sender, EventArgs e) { }
        private void FifthMenuItem1_Click(object sender, EventArgs e) { }
        private void FifthMenuItem2_Click(object sender, EventArgs e) { }
        private void FifthMenuItem3_Click(object sender, EventArgs e) { }
        private void FifthMenuItem4_Click(object sender, EventArgs e) { }
        private void SixthMenuItem1_Click(object sender, EventArgs e) { }
        private void SixthMenuItem2_Click(object sender, EventArgs e) { }
        private void SixthMenuItem3_Click(object sender, EventArgs e) { }
        private void SixthMenuItem4_Click(object sender, EventArgs e) { }
        private void SixthMenuItem5_Click(object sender, EventArgs e) { }
        private void FourthToolButton_Click(object sender, EventArgs e) { }
        private void PauseToolButton_Click(object sender, EventArgs e) { }
        private void StopToolButton_Click(object sender, EventArgs e) { }
        private void VariablesToolButton_Click(object sender, EventArgs e) { }
        private void EighthToolButton_Click(object sender, EventArgs e) { }
        private void NinthToolButton_Click(object sender, EventArgs e) { }
        private void Timer_Tick(object sender, EventArgs e) { }
    }
}
