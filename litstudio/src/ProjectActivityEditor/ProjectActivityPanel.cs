/*
 * Edits a project activity step in a form panel. SetActivity copies the activity's name, test file
 * path, extra parameters, async flag and thread count into controls. OnSaveActivity is registered
 * as the base view's save delegate and writes those values back into that same object. The two
 * link labels either browse for a test file or insert the link's caption into the path box.
 * SetActivity must run before any save.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;

using litsdk;
using litcore.activity;


namespace ProjectActivityEditor
{
    internal class ProjectActivityPanel : IActivityView
    {
        /// <summary>
        /// The edited activity, which is null until SetActivity runs; OnSaveActivity writes into
        /// this same instance.
        /// </summary>
        private ProjectActivity projectActivity;
        private IContainer components;
        private Label lbTestFile;
        private LinkLabel lkSelTestFile;
        private LinkLabel lkCurrentDir;
        private TextBox tbTestFile;
        private Label lbHint;
        private TextBox tbExtraParam;
        private Label lbExtraParam;
        private NumericUpDown nudThreadNumber;
        private CheckBox cbUseAsync;
        private Label lbThreadNumber;
        private Label lbCompileOption;

        public ProjectActivityPanel()
        {
            // Saving relies on projectActivity, so a save triggered before SetActivity
            // dereferences null and throws.
            base.SaveActivity = new Action(OnSaveActivity);

            this.InitializeComponent();
        }


        public override void SetActivity(Activity activity)
        {
            // A step that is not a ProjectActivity yields null here, so the next line throws.
            this.projectActivity = activity as ProjectActivity;

            //显示值 (设置activity显示名字)
            tbActivityName.Text = this.projectActivity.Name;

            this.tbExtraParam.Text = projectActivity.Bak;
            this.tbTestFile.Text = projectActivity.FilePath;
            this.cbUseAsync.Checked = projectActivity.UseAsyn;
            // NumericUpDown rejects values outside its range (Minimum 1, default Maximum 100), so
            // a stored ThreadNum of 0 or 101 throws ArgumentOutOfRangeException.
            this.nudThreadNumber.Value = projectActivity.ThreadNum;
        }

        private void LkSelTestFile_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using OpenFileDialog openFileDialog = new OpenFileDialog();
            // BaseDirectory ends with a path separator, so appending the folder name gives a
            // subfolder of the application directory.
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + "测试例子";

            // Cancelling the dialog leaves the current path as it was.
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                this.tbTestFile.Text = openFileDialog.FileName;
            }
        }

        private void LkCurrentDir_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's own caption, colon included, is the text inserted into the path box.
            InsertVarName.InsertTextBox(this.tbTestFile, this.lkCurrentDir.Text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls inside Panel1 of the inherited split container, with layout
        /// suspended until all are placed. The hint text is read from the resource key label1.Text,
        /// so that key must stay in the resources.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProjectActivityPanel));
            this.lbTestFile = new System.Windows.Forms.Label();
            this.tbTestFile = new System.Windows.Forms.TextBox();
            this.lkCurrentDir = new System.Windows.Forms.LinkLabel();
            this.lkSelTestFile = new System.Windows.Forms.LinkLabel();
            this.lbHint = new System.Windows.Forms.Label();
            this.lbExtraParam = new System.Windows.Forms.Label();
            this.tbExtraParam = new System.Windows.Forms.TextBox();
            this.lbCompileOption = new System.Windows.Forms.Label();
            this.cbUseAsync = new System.Windows.Forms.CheckBox();
            this.lbThreadNumber = new System.Windows.Forms.Label();
            this.nudThreadNumber = new System.Windows.Forms.NumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudThreadNumber)).BeginInit();
            this.scActivityUI.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.nudThreadNumber);
            this.scActivityUI.Panel1.Controls.Add(this.cbUseAsync);
            this.scActivityUI.Panel1.Controls.Add(this.lbThreadNumber);
            this.scActivityUI.Panel1.Controls.Add(this.lbCompileOption);
            this.scActivityUI.Panel1.Controls.Add(this.lbHint);
            this.scActivityUI.Panel1.Controls.Add(this.lkSelTestFile);
            this.scActivityUI.Panel1.Controls.Add(this.lkCurrentDir);
            this.scActivityUI.Panel1.Controls.Add(this.tbExtraParam);
            this.scActivityUI.Panel1.Controls.Add(this.tbTestFile);
            this.scActivityUI.Panel1.Controls.Add(this.lbExtraParam);
            this.scActivityUI.Panel1.Controls.Add(this.lbTestFile);
            // 
            // lbTestFile
            // 
            this.lbTestFile.AutoSize = true;
            this.lbTestFile.Location = new System.Drawing.Point(25, 23);
            this.lbTestFile.Name = "lbMsbuildPath";
            this.lbTestFile.Size = new System.Drawing.Size(53, 12);
            this.lbTestFile.TabIndex = 0;
            this.lbTestFile.Text = "测试文件";
            // 
            // tbTestFile
            // 
            this.tbTestFile.Location = new System.Drawing.Point(82, 18);
            this.tbTestFile.Name = "tbMsbuildPath";
            this.tbTestFile.Size = new System.Drawing.Size(335, 21);
            this.tbTestFile.TabIndex = 1;
            // 
            // lkSelTestFile
            // 
            this.lkSelTestFile.AutoSize = true;
            this.lkSelTestFile.Location = new System.Drawing.Point(491, 23);
            this.lkSelTestFile.Name = "lkSelTestFile";
            this.lkSelTestFile.Size = new System.Drawing.Size(41, 12);
            this.lkSelTestFile.TabIndex = 3;
            this.lkSelTestFile.TabStop = true;
            this.lkSelTestFile.Text = "选文件";
            this.lkSelTestFile.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LkSelTestFile_LinkClicked);
            // 
            // lkCurrentDir
            // 
            this.lkCurrentDir.AutoSize = true;
            this.lkCurrentDir.Location = new System.Drawing.Point(426, 23);
            this.lkCurrentDir.Name = "linkLabel1";
            this.lkCurrentDir.Size = new System.Drawing.Size(65, 12);
            this.lkCurrentDir.TabIndex = 3;
            this.lkCurrentDir.TabStop = true;
            this.lkCurrentDir.Text = "当前目录:";
            this.lkCurrentDir.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.LkCurrentDir_LinkClicked);
            // 
            // lbHint
            // 
            this.lbHint.ForeColor = System.Drawing.Color.Green;
            this.lbHint.Location = new System.Drawing.Point(81, 157);
            this.lbHint.Name = "label1";
            this.lbHint.Size = new System.Drawing.Size(469, 41);
            this.lbHint.TabIndex = 5;
            this.lbHint.Text = resources.GetString("label1.Text");
            // 
            // tbExtraParam
            // 
            this.tbExtraParam.Location = new System.Drawing.Point(82, 50);
            this.tbExtraParam.Multiline = true;
            this.tbExtraParam.Name = "tbBuildParam";
            this.tbExtraParam.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbExtraParam.Size = new System.Drawing.Size(468, 96);
            this.tbExtraParam.TabIndex = 1;
            // 
            // lbExtraParam
            // 
            this.lbExtraParam.AutoSize = true;
            this.lbExtraParam.Location = new System.Drawing.Point(29, 54);
            this.lbExtraParam.Name = "label3";
            this.lbExtraParam.Size = new System.Drawing.Size(47, 12);
            this.lbExtraParam.TabIndex = 0;
            this.lbExtraParam.Text = "额外参数";
            // 
            // nudThreadNumber
            // 
            this.nudThreadNumber.Location = new System.Drawing.Point(264, 202);
            this.nudThreadNumber.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudThreadNumber.Name = "nudThreadNumber";
            this.nudThreadNumber.Size = new System.Drawing.Size(51, 21);
            this.nudThreadNumber.TabIndex = 8;
            this.nudThreadNumber.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // cbUseAsync
            // 
            this.cbUseAsync.AutoSize = true;
            this.cbUseAsync.Location = new System.Drawing.Point(83, 203);
            this.cbUseAsync.Name = "cbOutputBat";
            this.cbUseAsync.Size = new System.Drawing.Size(96, 16);
            this.cbUseAsync.TabIndex = 7;
            this.cbUseAsync.Text = "异步执行";
            this.cbUseAsync.UseVisualStyleBackColor = true;
            // 
            // lbThreadNumber
            // 
            this.lbThreadNumber.AutoSize = true;
            this.lbThreadNumber.Location = new System.Drawing.Point(195, 205);
            this.lbThreadNumber.Name = "label2";
            this.lbThreadNumber.Size = new System.Drawing.Size(65, 12);
            this.lbThreadNumber.TabIndex = 6;
            this.lbThreadNumber.Text = "并发线程数";
            // 
            // lbCompileOption
            // 
            this.lbCompileOption.AutoSize = true;
            this.lbCompileOption.Location = new System.Drawing.Point(24, 204);
            this.lbCompileOption.Name = "label4";
            this.lbCompileOption.Size = new System.Drawing.Size(53, 12);
            this.lbCompileOption.TabIndex = 6;
            this.lbCompileOption.Text = "编译选项";
            // 
            // ProjectActivityPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ProjectActivityPanel";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudThreadNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Copies each control's value back into the activity given to SetActivity; the name comes
        /// from the inherited activity-name box.
        /// </summary>
        private void OnSaveActivity()
        {
            // Only the path is trimmed; extra parameters are stored exactly as typed, since line
            // breaks and spacing may matter.
            projectActivity.FilePath = tbTestFile.Text.Trim();
            projectActivity.Bak = this.tbExtraParam.Text;
            projectActivity.UseAsyn = cbUseAsync.Checked;
            // The control shows no decimal places, so the cast keeps the displayed whole number.
            projectActivity.ThreadNum = (int)nudThreadNumber.Value;
            projectActivity.Name = tbActivityName.Text;
        }

    }
}
