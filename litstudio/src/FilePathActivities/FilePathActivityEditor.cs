/*
 * Edits one file-or-folder existence step: SetActivity loads its path, file/folder mode and name
 * into the controls, and SaveActivityValues writes them back. The constructor registers
 * SaveActivityValues as the base view's save callback, and both methods work on the same
 * existsActivity object, so a save only works after SetActivity has assigned it.
 * InitializeComponent places every control in the first panel of the inherited split container and
 * wires the two link labels, one to insert a variable into the path and one to browse for it.
 */
namespace FilePathActivities
{
    using litcore.activity;
    using litsdk;
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    internal class FilePathActivityEditor : IActivityView
    {
        /// <summary>
        /// Saving writes edits straight into this referenced step object, so the caller sees the
        /// changes without any return value.
        /// </summary>
        private IOResExistsActivity existsActivity;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label typeLabel;
        private InsertVarName insertVarName;
        private System.Windows.Forms.TextBox pathTextBox;
        private System.Windows.Forms.RadioButton folderRadioButton;
        private System.Windows.Forms.RadioButton fileRadioButton;
        private System.Windows.Forms.Label pathLabel;
        private System.Windows.Forms.LinkLabel variableLinkLabel;
        private System.Windows.Forms.LinkLabel browseLinkLabel;

        public FilePathActivityEditor()
        {
            Support.StaticHelpers.Initialize();
            InitializeComponent();
            this.insertVarName.ShowVarName(true, false, true, this.pathTextBox);
            // The base view calls SaveActivityValues to write the panel back into the step, so
            // SetActivity must run first to assign existsActivity.
            base.SaveActivity = new Action(this.SaveActivityValues);
        }

        public override void SetActivity(Activity activity)
        {
            // The cast yields null for any other activity type, and the next line then throws.
            this.existsActivity = activity as IOResExistsActivity;
            this.pathTextBox.Text = this.existsActivity.FileDirPath;
            // The radio buttons share a container, so they stay mutually exclusive; IsDir maps
            // true to folder mode and false to file mode.
            this.fileRadioButton.Checked = !this.existsActivity.IsDir;
            this.folderRadioButton.Checked = this.existsActivity.IsDir;
            this.tbActivityName.Text = this.existsActivity.Name;
        }

        private void VariableLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(this.pathTextBox, this.variableLinkLabel.Text);
        }

        private void BrowseLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The folder browser opens whenever file mode is unchecked, including when neither
            // button is checked.
            if (this.fileRadioButton.Checked)
            {
                using OpenFileDialog dialog = new OpenFileDialog();
                // If the dialog is cancelled, the path text is left as it was; the folder branch
                // below behaves the same way.
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    this.pathTextBox.Text = dialog.FileName;
                }
            }
            else
            {
                using FolderBrowserDialog dialog2 = new FolderBrowserDialog();
                if (dialog2.ShowDialog() == DialogResult.OK)
                {
                    this.pathTextBox.Text = dialog2.SelectedPath;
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
        /// Layout is suspended before the controls are added and resumed only at the end, so the
        /// panel lays out once with all controls in place. Both radio buttons share TabIndex 1,
        /// which keeps them together in tab order.
        /// </summary>
        private void InitializeComponent()
        {
            this.typeLabel = new Label();
            this.fileRadioButton = new System.Windows.Forms.RadioButton();
            this.folderRadioButton = new System.Windows.Forms.RadioButton();
            this.pathLabel = new Label();
            this.pathTextBox = new System.Windows.Forms.TextBox();
            this.insertVarName = new InsertVarName();
            this.variableLinkLabel = new LinkLabel();
            this.browseLinkLabel = new LinkLabel();
            ((ISupportInitialize) this.scActivityUI).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            base.SuspendLayout();
            this.scActivityUI.Panel1.Controls.Add(this.browseLinkLabel);
            this.scActivityUI.Panel1.Controls.Add(this.variableLinkLabel);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarName);
            this.scActivityUI.Panel1.Controls.Add(this.pathTextBox);
            this.scActivityUI.Panel1.Controls.Add(this.folderRadioButton);
            this.scActivityUI.Panel1.Controls.Add(this.fileRadioButton);
            this.scActivityUI.Panel1.Controls.Add(this.pathLabel);
            this.scActivityUI.Panel1.Controls.Add(this.typeLabel);
            this.typeLabel.AutoSize = true;
            this.typeLabel.Location = new System.Drawing.Point(42, 32);
            this.typeLabel.Name = StringResources.StringTable.iJJv37ax8o(296);
            this.typeLabel.Size = new System.Drawing.Size(53, 12);
            this.typeLabel.TabIndex = 0;
            this.typeLabel.Text = StringResources.StringTable.iJJv37ax8o(6194);
            this.fileRadioButton.AutoSize = true;
            this.fileRadioButton.Location = new System.Drawing.Point(104, 30);
            this.fileRadioButton.Name = StringResources.StringTable.iJJv37ax8o(6206);
            this.fileRadioButton.Size = new System.Drawing.Size(71, 16);
            this.fileRadioButton.TabIndex = 1;
            this.fileRadioButton.TabStop = true;
            this.fileRadioButton.Text = StringResources.StringTable.iJJv37ax8o(6222);
            this.fileRadioButton.UseVisualStyleBackColor = true;
            this.folderRadioButton.AutoSize = true;
            this.folderRadioButton.Location = new System.Drawing.Point(193, 30);
            this.folderRadioButton.Name = StringResources.StringTable.iJJv37ax8o(6234);
            this.folderRadioButton.Size = new System.Drawing.Size(83, 16);
            this.folderRadioButton.TabIndex = 1;
            this.folderRadioButton.TabStop = true;
            this.folderRadioButton.Text = StringResources.StringTable.iJJv37ax8o(6248);
            this.folderRadioButton.UseVisualStyleBackColor = true;
            this.pathLabel.AutoSize = true;
            this.pathLabel.Location = new System.Drawing.Point(42, 81);
            this.pathLabel.Name = StringResources.StringTable.iJJv37ax8o(866);
            this.pathLabel.Size = new System.Drawing.Size(53, 12);
            this.pathLabel.TabIndex = 0;
            this.pathLabel.Text = StringResources.StringTable.iJJv37ax8o(6262);
            this.pathTextBox.Location = new System.Drawing.Point(104, 77);
            this.pathTextBox.Name = StringResources.StringTable.iJJv37ax8o(6274);
            this.pathTextBox.Size = new System.Drawing.Size(289, 21);
            this.pathTextBox.TabIndex = 2;
            this.insertVarName.Location = new System.Drawing.Point(400, 77);
            this.insertVarName.Name = StringResources.StringTable.iJJv37ax8o(6304);
            this.insertVarName.Size = new System.Drawing.Size(20, 23);
            this.insertVarName.TabIndex = 3;
            this.variableLinkLabel.AutoSize = true;
            this.variableLinkLabel.Location = new System.Drawing.Point(426, 80);
            this.variableLinkLabel.Name = StringResources.StringTable.iJJv37ax8o(6320);
            this.variableLinkLabel.Size = new System.Drawing.Size(65, 12);
            this.variableLinkLabel.TabIndex = 4;
            this.variableLinkLabel.TabStop = true;
            this.variableLinkLabel.Text = StringResources.StringTable.iJJv37ax8o(3608);
            this.variableLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.VariableLinkLabel_LinkClicked);
            this.browseLinkLabel.AutoSize = true;
            this.browseLinkLabel.Location = new System.Drawing.Point(499, 80);
            this.browseLinkLabel.Name = StringResources.StringTable.iJJv37ax8o(3624);
            this.browseLinkLabel.Size = new System.Drawing.Size(41, 12);
            this.browseLinkLabel.TabIndex = 9;
            this.browseLinkLabel.TabStop = true;
            this.browseLinkLabel.Text = StringResources.StringTable.iJJv37ax8o(3642);
            this.browseLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BrowseLinkLabel_LinkClicked);
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Name = StringResources.StringTable.iJJv37ax8o(6350);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize) this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// All three fields are overwritten on every save, whether or not the user changed them.
        /// </summary>
        private void SaveActivityValues()
        {
            // The path and name are trimmed on save, so surrounding spaces typed or pasted by the
            // user are never stored.
            this.existsActivity.FileDirPath = this.pathTextBox.Text.Trim();
            // Only the folder button is read; when neither is checked the step is saved as file
            // mode.
            this.existsActivity.IsDir = this.folderRadioButton.Checked;
            this.existsActivity.Name = this.tbActivityName.Text.Trim();
        }
    }
}
