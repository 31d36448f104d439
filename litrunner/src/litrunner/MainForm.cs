using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Authentication;
using BotJobs;
using Jobs;
using JobSettingsUi;
using litbuild;
using litworks;
using LoginClient;
using Newtonsoft.Json;
using SocketHost;

namespace litrunner
{
    /// <summary>
    /// The runner's main window: the job list, its tool bar and the log of the jobs.
    /// </summary>
    internal class MainForm : Form
    {
        private ToolStrip toolStrip;

        private ToolStripButton newJobButton;

        private ToolStripButton startButton;

        private ToolStripButton pauseButton;

        private ToolStripButton stopButton;

        private ToolStripButton settingsButton;

        private ToolStripButton folderButton;

        private ToolStripButton loginButton;

        private SplitContainer splitContainer;

        private ListView jobListView;

        private TextBox logTextBox;

        /// <summary>
        /// The worker of each job started since the runner started, by job id.
        /// </summary>
        private readonly Dictionary<int, SpiderJobWorker> workers = new Dictionary<int, SpiderJobWorker>();

        public MainForm()
        {
            this.InitializeComponent();
            JobManager.Load();
            JobManager.GetInstance().Log = this.WriteLog;
            this.ShowJobs();
            try
            {
                BotSocketBehavior.StartServer();
            }
            catch (Exception ex)
            {
                this.WriteLog(0, ex.Message);
            }
            HttpApiServer.SetLog = this.WriteLog;
            try
            {
                new HttpApiServer(Properties.Settings.Default.HttpApiPort).Start();
                HttpApiServer.WatchProjectFiles();
            }
            catch (Exception ex)
            {
                this.WriteLog(0, ex.Message);
            }
        }

        /// <summary>
        /// Adds a line to the log; the hub and the workers call it from their own threads.
        /// </summary>
        private void WriteLog(int jobId, string text)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int, string>(this.WriteLog), jobId, text);
                return;
            }
            this.logTextBox.AppendText(DateTime.Now.ToString("HH:mm:ss") + " [" + jobId + "] " + text + Environment.NewLine);
        }

        /// <summary>
        /// Lists the jobs in id order, keeping the selected one selected.
        /// </summary>
        private void ShowJobs()
        {
            IJob selected = this.SelectedJob();
            this.jobListView.Items.Clear();
            foreach (IJob job in JobManager.JobList.Values.OrderBy(j => j.JobId))
            {
                Job settings = string.IsNullOrEmpty(job.JsonData) ? null : JsonConvert.DeserializeObject<Job>(job.JsonData);
                ListViewItem item = new ListViewItem(new string[] { job.JobId.ToString(), job.JobName, settings?.Project, this.workers.TryGetValue(job.JobId, out SpiderJobWorker worker) ? worker.GetJobStatus().ToString() : "" });
                item.Tag = job;
                item.Selected = job == selected;
                this.jobListView.Items.Add(item);
            }
        }

        /// <summary>
        /// Shows a job's status in the list; its worker calls it from its own thread too.
        /// </summary>
        private void ShowStatus(int jobId, JobStatus status)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new Action<int, JobStatus>(this.ShowStatus), jobId, status);
                return;
            }
            foreach (ListViewItem item in this.jobListView.Items)
            {
                if (((IJob)item.Tag).JobId == jobId)
                {
                    item.SubItems[3].Text = status.ToString();
                }
            }
        }

        private IJob SelectedJob()
        {
            return this.jobListView.SelectedItems.Count == 0 ? null : (IJob)this.jobListView.SelectedItems[0].Tag;
        }

        /// <summary>
        /// Opens the job's settings; on OK the job is saved with the list.
        /// </summary>
        private void EditJob(IJob job)
        {
            using (JobSettingsForm form = new JobSettingsForm(job))
            {
                if (form.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
            }
            JobManager.Save(job);
            this.ShowJobs();
        }

        private void NewJobButton_Click(object sender, EventArgs e)
        {
            this.EditJob(JobManager.NewJob());
        }

        /// <summary>
        /// Continues the selected job when it is paused, else starts it with a new worker unless
        /// it is running.
        /// </summary>
        private void StartButton_Click(object sender, EventArgs e)
        {
            IJob job = this.SelectedJob();
            if (job == null)
            {
                return;
            }
            if (this.workers.TryGetValue(job.JobId, out SpiderJobWorker worker) && worker.GetJobStatus() != JobStatus.donothing)
            {
                if (worker.GetJobStatus() == JobStatus.praused)
                {
                    worker.ContinueJob();
                }
                return;
            }
            worker = new SpiderJobWorker(job);
            worker.JobStatusChange = this.ShowStatus;
            worker.InfoChange = this.WriteLog;
            this.workers[job.JobId] = worker;
            worker.StartJob();
        }

        private void PauseButton_Click(object sender, EventArgs e)
        {
            if (this.SelectedJob() != null && this.workers.TryGetValue(this.SelectedJob().JobId, out SpiderJobWorker worker) && worker.GetJobStatus() == JobStatus.doing)
            {
                worker.PauseJob();
            }
        }

        private void StopButton_Click(object sender, EventArgs e)
        {
            if (this.SelectedJob() != null && this.workers.TryGetValue(this.SelectedJob().JobId, out SpiderJobWorker worker) && worker.GetJobStatus() != JobStatus.donothing)
            {
                worker.StopJob();
            }
        }

        private void SettingsButton_Click(object sender, EventArgs e)
        {
            if (this.SelectedJob() != null)
            {
                this.EditJob(this.SelectedJob());
            }
        }

        private void FolderButton_Click(object sender, EventArgs e)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "projects");
            try
            {
                Directory.CreateDirectory(folder);
                Process.Start(folder);
            }
            catch (Exception ex)
            {
                this.WriteLog(0, ex.Message + " " + folder);
            }
        }

        /// <summary>
        /// Opens the sign-in with the saved settings.
        /// </summary>
        private void LoginButton_Click(object sender, EventArgs e)
        {
            using (LoginForm form = new LoginForm(LoginSettings.Load()))
            {
                form.ShowDialog(this);
            }
        }

        private void InitializeComponent()
        {
            this.toolStrip = new ToolStrip();
            this.newJobButton = new ToolStripButton("新建", Properties.Resources.新建, this.NewJobButton_Click);
            this.startButton = new ToolStripButton("开始", Properties.Resources.开始, this.StartButton_Click);
            this.pauseButton = new ToolStripButton("暂停", Properties.Resources.暂停, this.PauseButton_Click);
            this.stopButton = new ToolStripButton("停止", Properties.Resources.停止, this.StopButton_Click);
            this.settingsButton = new ToolStripButton("调度", Properties.Resources.调度, this.SettingsButton_Click);
            this.folderButton = new ToolStripButton("项目目录", Properties.Resources.opened_folder, this.FolderButton_Click);
            this.loginButton = new ToolStripButton("登录", Properties.Resources.login, this.LoginButton_Click);
            this.splitContainer = new SplitContainer();
            this.jobListView = new ListView();
            this.logTextBox = new TextBox();
            this.splitContainer.Panel1.SuspendLayout();
            this.splitContainer.Panel2.SuspendLayout();
            this.splitContainer.SuspendLayout();
            this.SuspendLayout();
            this.toolStrip.Items.AddRange(new ToolStripItem[] { this.newJobButton, this.startButton, this.pauseButton, this.stopButton, this.settingsButton, this.folderButton, this.loginButton });
            this.toolStrip.Name = "toolStrip";
            this.jobListView.Columns.Add("编号", 60);
            this.jobListView.Columns.Add("名称", 200);
            this.jobListView.Columns.Add("项目", 200);
            this.jobListView.Columns.Add("状态", 120);
            this.jobListView.Dock = DockStyle.Fill;
            this.jobListView.FullRowSelect = true;
            this.jobListView.HideSelection = false;
            this.jobListView.MultiSelect = false;
            this.jobListView.Name = "jobListView";
            this.jobListView.View = View.Details;
            this.logTextBox.Dock = DockStyle.Fill;
            this.logTextBox.Multiline = true;
            this.logTextBox.Name = "logTextBox";
            this.logTextBox.ReadOnly = true;
            this.logTextBox.ScrollBars = ScrollBars.Vertical;
            this.splitContainer.Dock = DockStyle.Fill;
            this.splitContainer.Name = "splitContainer";
            this.splitContainer.Orientation = Orientation.Horizontal;
            this.splitContainer.Panel1.Controls.Add(this.jobListView);
            this.splitContainer.Panel2.Controls.Add(this.logTextBox);
            this.splitContainer.SplitterDistance = 300;
            this.ClientSize = new System.Drawing.Size(800, 560);
            this.Controls.Add(this.splitContainer);
            this.Controls.Add(this.toolStrip);
            this.Icon = API.RunnerIcon;
            this.Name = "MainForm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "litrunner";
            this.splitContainer.Panel1.ResumeLayout(false);
            this.splitContainer.Panel2.ResumeLayout(false);
            this.splitContainer.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
