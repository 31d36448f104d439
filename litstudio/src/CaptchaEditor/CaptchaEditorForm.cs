/*
 * A Windows Forms dialog that creates a captcha profile or edits an existing one, stored as a
 * UTF-8 JSON file in litcaptcha.CaptchaActivity.CaptchaDir. The parameterless constructor opens
 * empty fields, while the string constructor loads the named profile into them. Two browse buttons
 * fill the path boxes from a file dialog. Saving splits the comma-separated variable lists, checks
 * the entries, reads both chosen files into the model, serializes it and writes it under the
 * trimmed name. The loading constructor and the save handler build the file path the same way, so
 * the two must change together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace CaptchaEditor
{
    /// <summary>
    /// 验证码配置
    /// </summary>
    class CaptchaEditorForm : Form
    {
        /// <summary>
        /// Container released by Dispose, which skips it while it is null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox txtMustVars;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label lblCaptchaErrorFile;
        private System.Windows.Forms.Label lblMustVars;
        private System.Windows.Forms.Label lblCaptchaFile;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtChoiceVars;
        private System.Windows.Forms.Label lblChoiceVars;
        private System.Windows.Forms.TextBox txtCaptchaFile;
        private System.Windows.Forms.TextBox txtCaptchaErrorFile;
        private System.Windows.Forms.Button btnChooseCaptchaFile;
        private System.Windows.Forms.Button btnChooseErrorFile;
        private System.Windows.Forms.Label lblMustVarsTips;
        private System.Windows.Forms.Label lblChoiceVarsTips;
        private System.Windows.Forms.Label lblNameTips;
        private System.Windows.Forms.Label lblCaptchaFileTips;
        private System.Windows.Forms.Label lblCaptchaErrorFileTips;

        /// <summary>
        /// 新增验证码
        /// </summary>
        public CaptchaEditorForm()
        {
            // Creates a new profile: the name box stays editable, so the save handler builds the
            // file path from whatever name is typed.
            InitializeComponent();
        }
        /// <summary>
        /// 编辑验证码
        /// </summary>
        /// <param name="name"></param>
        public CaptchaEditorForm(string name)
        {
            InitializeComponent();
            // Replaces the title that InitializeComponent set with a different table entry,
            // marking edit mode.
            this.Text = StringResources.StringTable.j4r2aovKf2(15518);
            // The name decides the file path, so locking it makes a save overwrite this profile
            // instead of creating a second file.
            txtName.Enabled = false;
            // Loads the profile from the same path that btnSave_Click writes, so a missing or
            // unreadable file throws out of the constructor.
            var config = JsonConvert.DeserializeObject<litcaptcha.CaptchaConfig>(File.ReadAllText(litcaptcha.CaptchaActivity.CaptchaDir + name + StringResources.StringTable.j4r2aovKf2(15210), Encoding.UTF8));
            txtName.Text = config.Name;
            txtCaptchaErrorFile.Text = config.CaptchaErrorFile;
            txtCaptchaFile.Text = config.CaptchaFile;
            // The lists are joined with a table string, but the save handler splits only on ',',
            // so a load followed by a save gives back the same lists only when that separator
            // splits on commas.
            txtMustVars.Text = string.Join(StringResources.StringTable.j4r2aovKf2(15556), config.MustVars.ToArray());
            txtChoiceVars.Text = string.Join(StringResources.StringTable.j4r2aovKf2(15556), config.ChoiceVars.ToArray());
        }
        /// <summary>
        /// 选择验证文件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChooseCaptchaFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // The start folder is the application base directory with a table string added by
            // plain concatenation, so any path separator has to come from that string.
            openFileDialog.InitialDirectory = AppDomain.CurrentDomain.BaseDirectory + StringResources.StringTable.j4r2aovKf2(15562);
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                // Only the path is kept here; the file is read when Save is pressed, so it must
                // still exist at that point.
                txtCaptchaFile.Text = openFileDialog.FileName;
            }
        }
        private void btnChooseErrorFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.InitialDirectory = System.AppDomain.CurrentDomain.BaseDirectory + StringResources.StringTable.j4r2aovKf2(15562);
            // Cancelling returns early and leaves the existing path text unchanged.
            if (openFileDialog.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            this.txtCaptchaErrorFile.Text = openFileDialog.FileName;
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                litcaptcha.CaptchaConfig model = new litcaptcha.CaptchaConfig();
                // The trimmed name becomes part of the file name.
                model.Name = txtName.Text.Trim();
                model.CaptchaErrorFile = this.txtCaptchaErrorFile.Text.Trim();
                model.CaptchaFile = this.txtCaptchaFile.Text.Trim();
                // Empty entries are dropped, so "a,,b" gives two names, and text of only commas
                // gives an empty list that the check below rejects.
                model.MustVars = this.txtMustVars.Text.Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // An empty choice list is allowed; no check below rejects it, unlike the must-have
                // list.
                model.ChoiceVars = this.txtChoiceVars.Text.Trim().Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                // The checks run in a fixed order (name, captcha file, error file, must-have
                // list), so only the first failure is reported; for example, a blank name with
                // missing files shows only the name message.
                if (string.IsNullOrEmpty(model.Name))
                {
                    throw new Exception(StringResources.StringTable.j4r2aovKf2(15582));
                }
                // File.Exists returns false for an empty or blank path, so an unfilled path box
                // also fails here.
                if (!File.Exists(model.CaptchaFile))
                {
                    throw new Exception(StringResources.StringTable.j4r2aovKf2(15602));
                }
                // Both files are read into the profile here, so it is saved with their contents
                // and not just their paths.
                model.CaptchaJson = File.ReadAllText(model.CaptchaFile);
                if (!File.Exists(model.CaptchaErrorFile))
                {
                    throw new Exception(StringResources.StringTable.j4r2aovKf2(15630));
                }
                model.CapthaErrorJson = File.ReadAllText(model.CaptchaErrorFile);
                // Every check throws before the write, so a failed entry never leaves a partial
                // file on disk.
                if (model.MustVars.Count == 0)
                {
                    throw new Exception(StringResources.StringTable.j4r2aovKf2(15662));
                }
                // The serialized model holds the file contents read above as well as both paths
                // and both lists.
                string json = JsonConvert.SerializeObject(model);
                // An existing profile with the same name is overwritten without asking.
                File.WriteAllText(litcaptcha.CaptchaActivity.CaptchaDir + model.Name + StringResources.StringTable.j4r2aovKf2(15210), json, Encoding.UTF8);
                // The confirmation appears before DialogResult is set, so it shows while this
                // modal form is still open.
                MessageBox.Show(StringResources.StringTable.j4r2aovKf2(15682));
                // This is set only after the file is written, so the caller sees OK only when the
                // save succeeded.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Check failures and I/O errors both end here; the dialog stays open so the user
                // can correct the entries.
                MessageBox.Show(ex.Message, StringResources.StringTable.j4r2aovKf2(1448));
            }
        }
        /// <summary>
        /// Standard form disposal: the container is released only on an explicit dispose, then the
        /// base form releases its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// 初始化控件
        /// </summary>
        private void InitializeComponent()
        {
            this.lblCaptchaErrorFileTips = new System.Windows.Forms.Label();
            this.lblCaptchaFileTips = new System.Windows.Forms.Label();
            this.lblNameTips = new System.Windows.Forms.Label();
            this.lblChoiceVarsTips = new System.Windows.Forms.Label();
            this.lblMustVarsTips = new System.Windows.Forms.Label();
            this.btnChooseErrorFile = new System.Windows.Forms.Button();
            this.btnChooseCaptchaFile = new System.Windows.Forms.Button();
            this.txtCaptchaErrorFile = new System.Windows.Forms.TextBox();
            this.txtCaptchaFile = new System.Windows.Forms.TextBox();
            this.lblChoiceVars = new System.Windows.Forms.Label();
            this.txtChoiceVars = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.lblCaptchaFile = new System.Windows.Forms.Label();
            this.lblMustVars = new System.Windows.Forms.Label();
            this.lblCaptchaErrorFile = new System.Windows.Forms.Label();
            this.txtName = new System.Windows.Forms.TextBox();
            this.txtMustVars = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // lblCaptchaErrorFileTips
            // 
            this.lblCaptchaErrorFileTips.AutoSize = true;
            this.lblCaptchaErrorFileTips.ForeColor = System.Drawing.Color.Green;
            this.lblCaptchaErrorFileTips.Location = new System.Drawing.Point(82, 203);
            this.lblCaptchaErrorFileTips.Name = StringResources.StringTable.j4r2aovKf2(1936);
            this.lblCaptchaErrorFileTips.Size = new System.Drawing.Size(305, 12);
            this.lblCaptchaErrorFileTips.TabIndex = 8;
            this.lblCaptchaErrorFileTips.Text = StringResources.StringTable.j4r2aovKf2(16138);
            // 
            // lblCaptchaFileTips
            // 
            this.lblCaptchaFileTips.AutoSize = true;
            this.lblCaptchaFileTips.ForeColor = System.Drawing.Color.Green;
            this.lblCaptchaFileTips.Location = new System.Drawing.Point(82, 80);
            this.lblCaptchaFileTips.Name = StringResources.StringTable.j4r2aovKf2(1952);
            this.lblCaptchaFileTips.Size = new System.Drawing.Size(383, 12);
            this.lblCaptchaFileTips.TabIndex = 8;
            this.lblCaptchaFileTips.Text = StringResources.StringTable.j4r2aovKf2(16064);
            // 
            // lblNameTips
            // 
            this.lblNameTips.AutoSize = true;
            this.lblNameTips.ForeColor = System.Drawing.Color.Green;
            this.lblNameTips.Location = new System.Drawing.Point(274, 23);
            this.lblNameTips.Name = StringResources.StringTable.j4r2aovKf2(432);
            this.lblNameTips.Size = new System.Drawing.Size(209, 12);
            this.lblNameTips.TabIndex = 8;
            this.lblNameTips.Text = StringResources.StringTable.j4r2aovKf2(16026);
            // 
            // lblChoiceVarsTips
            // 
            this.lblChoiceVarsTips.AutoSize = true;
            this.lblChoiceVarsTips.ForeColor = System.Drawing.Color.Green;
            this.lblChoiceVarsTips.Location = new System.Drawing.Point(352, 144);
            this.lblChoiceVarsTips.Name = StringResources.StringTable.j4r2aovKf2(276);
            this.lblChoiceVarsTips.Size = new System.Drawing.Size(131, 12);
            this.lblChoiceVarsTips.TabIndex = 7;
            this.lblChoiceVarsTips.Text = StringResources.StringTable.j4r2aovKf2(16000);
            // 
            // lblMustVarsTips
            // 
            this.lblMustVarsTips.AutoSize = true;
            this.lblMustVarsTips.ForeColor = System.Drawing.Color.Green;
            this.lblMustVarsTips.Location = new System.Drawing.Point(353, 112);
            this.lblMustVarsTips.Name = StringResources.StringTable.j4r2aovKf2(228);
            this.lblMustVarsTips.Size = new System.Drawing.Size(131, 12);
            this.lblMustVarsTips.TabIndex = 7;
            this.lblMustVarsTips.Text = StringResources.StringTable.j4r2aovKf2(16000);
            // 
            // btnChooseErrorFile
            // 
            this.btnChooseErrorFile.Location = new System.Drawing.Point(424, 175);
            this.btnChooseErrorFile.Name = StringResources.StringTable.j4r2aovKf2(15944);
            this.btnChooseErrorFile.Size = new System.Drawing.Size(66, 23);
            this.btnChooseErrorFile.TabIndex = 6;
            this.btnChooseErrorFile.Text = StringResources.StringTable.j4r2aovKf2(15930);
            this.btnChooseErrorFile.UseVisualStyleBackColor = true;
            this.btnChooseErrorFile.Click += new System.EventHandler(btnChooseErrorFile_Click);
            // 
            // btnChooseCaptchaFile
            // 
            this.btnChooseCaptchaFile.Location = new System.Drawing.Point(424, 51);
            this.btnChooseCaptchaFile.Name = StringResources.StringTable.j4r2aovKf2(15884);
            this.btnChooseCaptchaFile.Size = new System.Drawing.Size(66, 23);
            this.btnChooseCaptchaFile.TabIndex = 5;
            this.btnChooseCaptchaFile.Text = StringResources.StringTable.j4r2aovKf2(15930);
            this.btnChooseCaptchaFile.UseVisualStyleBackColor = true;
            this.btnChooseCaptchaFile.Click += new System.EventHandler(btnChooseCaptchaFile_Click);
            // 
            // txtCaptchaErrorFile
            // 
            this.txtCaptchaErrorFile.Location = new System.Drawing.Point(84, 176);
            this.txtCaptchaErrorFile.Name = StringResources.StringTable.j4r2aovKf2(15844);
            this.txtCaptchaErrorFile.Size = new System.Drawing.Size(331, 21);
            this.txtCaptchaErrorFile.TabIndex = 2;
            // 
            // txtCaptchaFile
            // 
            this.txtCaptchaFile.Location = new System.Drawing.Point(84, 53);
            this.txtCaptchaFile.Name = StringResources.StringTable.j4r2aovKf2(15814);
            this.txtCaptchaFile.Size = new System.Drawing.Size(331, 21);
            this.txtCaptchaFile.TabIndex = 2;
            // 
            // lblChoiceVars
            // 
            this.lblChoiceVars.AutoSize = true;
            this.lblChoiceVars.Location = new System.Drawing.Point(25, 145);
            this.lblChoiceVars.Name = StringResources.StringTable.j4r2aovKf2(124);
            this.lblChoiceVars.Size = new System.Drawing.Size(53, 12);
            this.lblChoiceVars.TabIndex = 1;
            this.lblChoiceVars.Text = StringResources.StringTable.j4r2aovKf2(15766);
            // 
            // txtChoiceVars
            // 
            this.txtChoiceVars.Location = new System.Drawing.Point(84, 141);
            this.txtChoiceVars.Name = StringResources.StringTable.j4r2aovKf2(15702);
            this.txtChoiceVars.Size = new System.Drawing.Size(262, 21);
            this.txtChoiceVars.TabIndex = 2;
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(222, 229);
            this.btnSave.Name = StringResources.StringTable.j4r2aovKf2(1632);
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = StringResources.StringTable.j4r2aovKf2(1650);
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(btnSave_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(25, 24);
            this.lblName.Name = StringResources.StringTable.j4r2aovKf2(2152);
            this.lblName.Size = new System.Drawing.Size(53, 12);
            this.lblName.TabIndex = 0;
            this.lblName.Text = StringResources.StringTable.j4r2aovKf2(15802);
            // 
            // lblCaptchaFile
            // 
            this.lblCaptchaFile.AutoSize = true;
            this.lblCaptchaFile.Location = new System.Drawing.Point(25, 56);
            this.lblCaptchaFile.Name = StringResources.StringTable.j4r2aovKf2(74);
            this.lblCaptchaFile.Size = new System.Drawing.Size(53, 12);
            this.lblCaptchaFile.TabIndex = 1;
            this.lblCaptchaFile.Text = StringResources.StringTable.j4r2aovKf2(15790);
            // 
            // lblMustVars
            // 
            this.lblMustVars.AutoSize = true;
            this.lblMustVars.Location = new System.Drawing.Point(25, 112);
            this.lblMustVars.Name = StringResources.StringTable.j4r2aovKf2(46);
            this.lblMustVars.Size = new System.Drawing.Size(53, 12);
            this.lblMustVars.TabIndex = 1;
            this.lblMustVars.Text = StringResources.StringTable.j4r2aovKf2(15778);
            // 
            // lblCaptchaErrorFile
            // 
            this.lblCaptchaErrorFile.AutoSize = true;
            this.lblCaptchaErrorFile.Location = new System.Drawing.Point(25, 179);
            this.lblCaptchaErrorFile.Name = StringResources.StringTable.j4r2aovKf2(100);
            this.lblCaptchaErrorFile.Size = new System.Drawing.Size(53, 12);
            this.lblCaptchaErrorFile.TabIndex = 1;
            this.lblCaptchaErrorFile.Text = StringResources.StringTable.j4r2aovKf2(15754);
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(84, 20);
            this.txtName.Name = StringResources.StringTable.j4r2aovKf2(2180);
            this.txtName.Size = new System.Drawing.Size(178, 21);
            this.txtName.TabIndex = 2;
            // 
            // txtMustVars
            // 
            this.txtMustVars.Location = new System.Drawing.Point(84, 108);
            this.txtMustVars.Name = StringResources.StringTable.j4r2aovKf2(15730);
            this.txtMustVars.Size = new System.Drawing.Size(262, 21);
            this.txtMustVars.TabIndex = 2;
            // 
            // CaptchaEditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(515, 266);
            this.Controls.Add(this.lblCaptchaErrorFileTips);
            this.Controls.Add(this.lblCaptchaFileTips);
            this.Controls.Add(this.lblNameTips);
            this.Controls.Add(this.lblChoiceVarsTips);
            this.Controls.Add(this.lblMustVarsTips);
            this.Controls.Add(this.btnChooseErrorFile);
            this.Controls.Add(this.btnChooseCaptchaFile);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.lblName);
            this.Controls.Add(this.txtChoiceVars);
            this.Controls.Add(this.lblCaptchaFile);
            this.Controls.Add(this.txtCaptchaErrorFile);
            this.Controls.Add(this.txtCaptchaFile);
            this.Controls.Add(this.txtMustVars);
            this.Controls.Add(this.lblMustVars);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lblChoiceVars);
            this.Controls.Add(this.lblCaptchaErrorFile);
            this.Name = StringResources.StringTable.j4r2aovKf2(16198);
            this.Text = StringResources.StringTable.j4r2aovKf2(15458);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ResumeLayout(false);
            this.PerformLayout();
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowIcon = false;
        }
    }
}
