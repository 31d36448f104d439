/*
 * Shows a WinForms dialog that edits one job's run settings, which are stored as JSON in an IJob.
 * The constructor turns that JSON into a litrunner.Job, or uses defaults. Load lists the "*.prj"
 * files from the "projects" folder beside the executable and restores the saved values. Each
 * project selection rebuilds one label and textbox per project start variable and pushes panelTop
 * down to make room. The OK handler validates the input, copies it into the Job, serializes it
 * back into JsonData and sets JobName. startVarValues carries saved or default variable values
 * across project switches.
 */
using litbuild;
using litcore;
using litsdk;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace JobSettingsUi
{
    internal class JobSettingsForm : Form
    {
        /// <summary>
        /// The caller's job record; it is written only when OK passes every check.
        /// </summary>
        private IJob jobInfo;

        /// <summary>
        /// Working copy that is edited by the dialog and serialized on OK; it is replaced wholesale
        /// when JsonData is present.
        /// </summary>
        private litrunner.Job job;

        /// <summary>
        /// Designer position of panelTop, kept so each relayout offsets from a fixed point instead
        /// of adding to the previous shift.
        /// </summary>
        private Point panelOrigin;

        /// <summary>
        /// Assigned only when the selected .prj file exists, so it becomes null if that file does
        /// not parse into a project.
        /// </summary>
        private Project project;

        /// <summary>
        /// Variable name to value map, seeded from the saved StartVars and extended with project
        /// defaults; textbox edits are not written back here.
        /// </summary>
        private Dictionary<string, string> startVarValues;

        private IContainer components;

        private Label labelProject;

        private ComboBox comboProject;

        private Button buttonOk;

        private Label labelPage;

        private TextBox textBoxPage;

        private Label labelJobSet;

        private NumericUpDown numericTaskCount;

        private Label labelTaskCount;

        private NumericUpDown numericRunTimes;

        private Label labelRunTimes;

        private CheckBox checkBoxCache;

        private Panel panelTop;

        public JobSettingsForm(IJob jobInfo)
        {
            this.job = new litrunner.Job() { RunTimes = 1, RunMax = 1 };
            this.startVarValues = new Dictionary<string, string>();
            this.InitializeComponent();
            this.jobInfo = jobInfo;
            if (!string.IsNullOrEmpty(jobInfo.JsonData))
            {
                this.job = JsonConvert.DeserializeObject<litrunner.Job>(jobInfo.JsonData);
                // The numeric boxes have a minimum of 1, so a stored 0 would make the Value
                // assignment in Load throw ArgumentOutOfRangeException.
                if (this.job.RunMax == 0)
                {
                    this.job.RunMax = 1;
                }
            }
            // Must run after InitializeComponent so the designer location is already set.
            this.panelOrigin = this.panelTop.Location;
        }

        /// <summary>
        /// Checks the project, the page name, project load and INT variables in that order; any
        /// failure shows a message and leaves jobInfo untouched.
        /// </summary>
        private void ButtonOk_Click(object sender, EventArgs e)
        {
            if (this.comboProject.Text == "")
            {
                MessageBox.Show("请选择项目文件。", "出错啦");
            }
            else
            {
                if (this.textBoxPage.Text.Trim() == "")
                {
                    MessageBox.Show("请输入页面名称。", "出错啦");
                }
                else
                {
                    if (this.project != null)
                    {
                        this.job.Project = this.comboProject.Text;
                    }
                    else
                    {
                        MessageBox.Show("加载项目出错啦。", "出错啦");
                        return;
                    }
                    this.job.RunTimes = (int)this.numericRunTimes.Value;
                    this.job.RunMax = (int)this.numericTaskCount.Value;
                    this.job.FixedCache = this.checkBoxCache.Checked;
                    // Scans the form's own Controls because the variable textboxes are added to
                    // the form, not to panelTop; each Tag holds the variable name.
                    foreach (Control control in this.Controls)
                    {
                        TextBox textBox = control as TextBox;
                        if (textBox == null || !textBox.Name.StartsWith("TextBoxVars"))
                        {
                            continue;
                        }
                        string variableName = textBox.Tag.ToString();
                        Variable variable = this.project.Variables.Find((Variable v) => v.Name == variableName);
                        if (variable != null && variable.VariableType == VariableType.INT)
                        {
                            int num = 0;
                            if (!int.TryParse(textBox.Text, out num))
                            {
                                MessageBox.Show(string.Concat("变量", variable.Name, "必须是数字。"), "出错啦");
                                return;
                            }
                        }
                        // Entries are added or overwritten, so StartVars keys for variables not
                        // shown on screen stay in the job.
                        if (!this.job.StartVars.ContainsKey(variableName))
                        {
                            this.job.StartVars.Add(variableName, textBox.Text);
                        }
                        else
                        {
                            this.job.StartVars[variableName] = textBox.Text;
                        }
                    }
                    // JsonData is written before JobName, and DialogResult is set only after both.
                    this.jobInfo.JsonData = JsonConvert.SerializeObject(this.job);
                    this.jobInfo.JobName = this.textBoxPage.Text.Trim();
                    base.DialogResult = DialogResult.OK;
                }
            }
        }

        /// <summary>
        /// The saved StartVars are copied before comboProject.Text is set, because selecting the
        /// item fires SelectedIndexChanged, which reads startVarValues to fill the rows.
        /// </summary>
        private void JobSettingsForm_Load(object sender, EventArgs e)
        {
            string[] files;
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "projects");
            if (Directory.Exists(folder))
            {
                files = Directory.GetFiles(folder, "*.prj");
                for (int i = 0; i < files.Length; i++)
                {
                    string name = Path.GetFileNameWithoutExtension(files[i]);
                    this.comboProject.Items.Add(name);
                }
            }
            if (!string.IsNullOrEmpty(this.job.Project))
            {
                foreach (KeyValuePair<string, string> startVar in this.job.StartVars)
                {
                    this.startVarValues.Add(startVar.Key, startVar.Value);
                }
                this.comboProject.Text = this.job.Project;
            }
            else if (this.comboProject.Items.Count > 0)
            {
                // With no saved project, the first file is selected, which also builds its
                // variable rows through the handler.
                this.comboProject.SelectedIndex = 0;
            }
            this.textBoxPage.Text = this.jobInfo.JobName;
            this.numericTaskCount.Value = this.job.RunMax;
            // Same floor of 1 as RunMax, to match numericRunTimes.Minimum.
            if (this.job.RunTimes == 0)
            {
                this.job.RunTimes = 1;
            }
            this.numericRunTimes.Value = this.job.RunTimes;
            this.checkBoxCache.Checked = this.job.FixedCache;
        }

        private void ComboProject_SelectedIndexChanged(object sender, EventArgs e)
        {
            Label labelVar;
            TextBox textBoxVar;
            string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "projects", this.comboProject.Text + ".prj");
            List<Control> controls = new List<Control>();
            // The controls are collected first and removed afterwards, because removing from
            // Controls while enumerating it would throw.
            foreach (Control control in this.Controls)
            {
                if (!control.Name.Contains("VarKey") && !control.Name.StartsWith("TextBoxVars"))
                {
                    continue;
                }
                controls.Add(control);
            }
            foreach (Control current in controls)
            {
                this.Controls.Remove(current);
                current.Dispose();
            }
            this.panelTop.Location = this.panelOrigin;
            Size size = base.Size;
            // Resets the height for zero variables: with panelTop at 119 high this gives 119 + 119
            // + 20 = 258.
            base.Size = new Size(size.Width, this.panelTop.Height + this.panelTop.Height + 20);
            if (!File.Exists(path))
            {
                return;
            }
            string json = File.ReadAllText(path, Encoding.UTF8);
            this.project = Project.GetProject(json);
            if (this.project == null || this.project.StartVars == null || this.project.StartVars.Count <= 0)
            {
                return;
            }
            // The panel moves 42 pixels per variable; with 2 variables it goes from y 93 to 177
            // and the form grows to 258 + 76 = 334.
            this.panelTop.Location = new Point(this.panelOrigin.X, this.panelOrigin.Y + 42 * this.project.StartVars.Count);
            size = base.Size;
            base.Size = new Size(size.Width, this.panelTop.Height + this.panelTop.Height + 38 * this.project.StartVars.Count + 20);
            for (int i = 0; i < this.project.StartVars.Count; i++)
            {
                labelVar = new Label()
                {
                    Name = string.Concat("VarKey", i.ToString())
                };
                labelVar.Text = this.project.StartVars[i];
                // Row i sits 38 pixels below the project row: the first label is at y 107 and its
                // textbox at y 103, 4 pixels higher so the text lines up.
                labelVar.Location = new Point(31, 69 + 38 * (i + 1));
                // Width is 6 pixels per byte in Encoding.Default plus 5, so "ab" gives 17; a width
                // over 53 shifts the label left to keep its right edge at x 84, so 65 moves x from
                // 31 to 19.
                labelVar.Size = new Size(Encoding.Default.GetBytes(labelVar.Text.ToCharArray()).Length * 6 + 5, labelVar.PreferredHeight);
                if (labelVar.Size.Width > 53)
                {
                    labelVar.Location = new Point(labelVar.Location.X - (labelVar.Size.Width - 53), labelVar.Location.Y);
                }
                this.Controls.Add(labelVar);
                textBoxVar = new TextBox();
                textBoxVar.Name = string.Concat("TextBoxVars", i.ToString());
                // The name in Tag is what ButtonOk_Click uses to key StartVars.
                textBoxVar.Tag = this.project.StartVars[i];
                textBoxVar.Location = new Point(91, 65 + 38 * (i + 1));
                textBoxVar.Size = new Size(242, 21);
                this.Controls.Add(textBoxVar);
                // A saved value wins; otherwise the project's initial value is used, and every
                // non-STR type is read from InitIntValue.
                if (this.startVarValues.ContainsKey(this.project.StartVars[i]))
                {
                    textBoxVar.Text = this.startVarValues[this.project.StartVars[i]];
                }
                else
                {
                    // The lambda captures i, but Find runs at once inside the loop, so it sees the
                    // current index. If no variable matches, the box stays empty and nothing is
                    // recorded.
                    Variable variable = this.project.Variables.Find((Variable v) => v.Name == this.project.StartVars[i]);
                    if (variable != null)
                    {
                        if (variable.VariableType == VariableType.STR)
                        {
                            textBoxVar.Text = variable.InitStrValue;
                        }
                        else
                        {
                            textBoxVar.Text = variable.InitIntValue.ToString();
                        }
                        this.startVarValues.Add(this.project.StartVars[i], textBoxVar.Text);
                    }
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the run settings and the OK button inside panelTop so they move as one block
        /// below the variable rows. numericTaskCount allows 1 to 10 and numericRunTimes allows 1 to
        /// 1000.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelProject = new Label();
            this.comboProject = new ComboBox();
            this.buttonOk = new Button();
            this.labelPage = new Label();
            this.textBoxPage = new TextBox();
            this.labelJobSet = new Label();
            this.numericTaskCount = new NumericUpDown();
            this.labelTaskCount = new Label();
            this.numericRunTimes = new NumericUpDown();
            this.labelRunTimes = new Label();
            this.checkBoxCache = new CheckBox();
            this.panelTop = new Panel();
            ((ISupportInitialize)this.numericTaskCount).BeginInit();
            ((ISupportInitialize)this.numericRunTimes).BeginInit();
            this.panelTop.SuspendLayout();
            base.SuspendLayout();
            this.labelProject.AutoSize = true;
            this.labelProject.Location = new Point(31, 69);
            this.labelProject.Name = "LabelDT";
            this.labelProject.Size = new System.Drawing.Size(53, 12);
            this.labelProject.TabIndex = 1;
            this.labelProject.Text = "数据目录";
            this.comboProject.DropDownStyle = ComboBoxStyle.DropDownList;
            this.comboProject.FormattingEnabled = true;
            this.comboProject.Location = new Point(91, 65);
            this.comboProject.Name = "CBProject";
            this.comboProject.Size = new System.Drawing.Size(244, 20);
            this.comboProject.TabIndex = 2;
            this.comboProject.SelectedIndexChanged += new EventHandler(this.ComboProject_SelectedIndexChanged);
            this.buttonOk.Location = new Point(134, 75);
            this.buttonOk.Name = "ButtonOK";
            this.buttonOk.Size = new System.Drawing.Size(75, 23);
            this.buttonOk.TabIndex = 3;
            this.buttonOk.Text = "确定";
            this.buttonOk.UseVisualStyleBackColor = true;
            this.buttonOk.Click += new EventHandler(this.ButtonOk_Click);
            this.labelPage.AutoSize = true;
            this.labelPage.Location = new Point(31, 31);
            this.labelPage.Name = "LabelPage";
            this.labelPage.Size = new System.Drawing.Size(53, 12);
            this.labelPage.TabIndex = 1;
            this.labelPage.Text = "页面名称";
            this.textBoxPage.Location = new Point(91, 28);
            this.textBoxPage.Name = "TextBoxPage";
            this.textBoxPage.Size = new System.Drawing.Size(242, 21);
            this.textBoxPage.TabIndex = 6;
            this.labelJobSet.AutoSize = true;
            this.labelJobSet.Location = new Point(13, 15);
            this.labelJobSet.Name = "LabelJobSet";
            this.labelJobSet.Size = new System.Drawing.Size(53, 12);
            this.labelJobSet.TabIndex = 12;
            this.labelJobSet.Text = "任务设置";
            this.numericTaskCount.Location = new Point(260, 10);
            this.numericTaskCount.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
            this.numericTaskCount.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericTaskCount.Name = "NUDTaskCount";
            this.numericTaskCount.Size = new System.Drawing.Size(55, 21);
            this.numericTaskCount.TabIndex = 14;
            this.numericTaskCount.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.labelTaskCount.AutoSize = true;
            this.labelTaskCount.Location = new Point(201, 15);
            this.labelTaskCount.Name = "LabelTaskCount";
            this.labelTaskCount.Size = new System.Drawing.Size(53, 12);
            this.labelTaskCount.TabIndex = 13;
            this.labelTaskCount.Text = "任务线程";
            this.numericRunTimes.Location = new Point(73, 11);
            this.numericRunTimes.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.numericRunTimes.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numericRunTimes.Name = "NUDRun";
            this.numericRunTimes.Size = new System.Drawing.Size(55, 21);
            this.numericRunTimes.TabIndex = 15;
            this.numericRunTimes.Value = new decimal(new int[] { 1, 0, 0, 0 });
            this.labelRunTimes.AutoSize = true;
            this.labelRunTimes.Location = new Point(13, 51);
            this.labelRunTimes.Name = "LabelRun";
            this.labelRunTimes.Size = new System.Drawing.Size(53, 12);
            this.labelRunTimes.TabIndex = 12;
            this.labelRunTimes.Text = "运行次数";
            this.checkBoxCache.AutoSize = true;
            this.checkBoxCache.Location = new Point(71, 49);
            this.checkBoxCache.Name = "CBIsCache";
            this.checkBoxCache.Size = new System.Drawing.Size(156, 16);
            this.checkBoxCache.TabIndex = 17;
            this.checkBoxCache.Text = "添加标记 (本次重复覆盖)";
            this.checkBoxCache.UseVisualStyleBackColor = true;
            this.panelTop.Controls.Add(this.labelTaskCount);
            this.panelTop.Controls.Add(this.checkBoxCache);
            this.panelTop.Controls.Add(this.numericRunTimes);
            this.panelTop.Controls.Add(this.numericTaskCount);
            this.panelTop.Controls.Add(this.buttonOk);
            this.panelTop.Controls.Add(this.labelJobSet);
            this.panelTop.Controls.Add(this.labelRunTimes);
            this.panelTop.Location = new Point(22, 93);
            this.panelTop.Name = "PanelTop";
            this.panelTop.Size = new System.Drawing.Size(330, 119);
            this.panelTop.TabIndex = 18;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new System.Drawing.Size(370, 214);
            base.Controls.Add(this.panelTop);
            base.Controls.Add(this.comboProject);
            base.Controls.Add(this.textBoxPage);
            base.Controls.Add(this.labelPage);
            base.Controls.Add(this.labelProject);
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmTaskRuntimeSetting";
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "VaSDK 项目运行配置";
            base.Load += new EventHandler(this.JobSettingsForm_Load);
            ((ISupportInitialize)this.numericTaskCount).EndInit();
            ((ISupportInitialize)this.numericRunTimes).EndInit();
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
