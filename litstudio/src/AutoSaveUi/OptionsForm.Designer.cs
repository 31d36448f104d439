namespace AutoSaveUi {
    partial class OptionsForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
          this.tabControl = new System.Windows.Forms.TabControl();
          this.tagTabPage = new System.Windows.Forms.TabPage();
          this.firstLinkLabel = new System.Windows.Forms.LinkLabel();
          this.secondLinkLabel = new System.Windows.Forms.LinkLabel();
          this.secondLabel = new System.Windows.Forms.Label();
          this.firstLabel = new System.Windows.Forms.Label();
          this.otherTabPage = new System.Windows.Forms.TabPage();
          this.autoSaveCheckBox = new System.Windows.Forms.CheckBox();
          this.tabControl.SuspendLayout();
          this.tagTabPage.SuspendLayout();
          this.otherTabPage.SuspendLayout();
          this.SuspendLayout();
          //
          // tabControl
          //
          this.tabControl.Controls.Add(this.tagTabPage);
          this.tabControl.Controls.Add(this.otherTabPage);
          this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
          this.tabControl.Location = new System.Drawing.Point(0, 0);
          this.tabControl.Name = (string)GetResourceString(10746);
          this.tabControl.SelectedIndex = 0;
          this.tabControl.Size = new System.Drawing.Size(323, 147);
          this.tabControl.TabIndex = 0;
          //
          // tagTabPage
          //
          this.tagTabPage.Controls.Add(this.firstLinkLabel);
          this.tagTabPage.Controls.Add(this.secondLinkLabel);
          this.tagTabPage.Controls.Add(this.secondLabel);
          this.tagTabPage.Controls.Add(this.firstLabel);
          this.tagTabPage.Location = new System.Drawing.Point(4, 22);
          this.tagTabPage.Name = (string)GetResourceString(10762);
          this.tagTabPage.Padding = new System.Windows.Forms.Padding(3);
          this.tagTabPage.Size = new System.Drawing.Size(315, 121);
          this.tagTabPage.TabIndex = 0;
          this.tagTabPage.Text = (string)GetResourceString(10784);
          this.tagTabPage.UseVisualStyleBackColor = true;
          //
          // firstLinkLabel
          //
          this.firstLinkLabel.AutoSize = true;
          this.firstLinkLabel.Location = new System.Drawing.Point(103, 29);
          this.firstLinkLabel.Name = (string)GetResourceString(90);
          this.firstLinkLabel.Size = new System.Drawing.Size(47, 12);
          this.firstLinkLabel.TabIndex = 1;
          this.firstLinkLabel.TabStop = true;
          this.firstLinkLabel.Text = (string)GetResourceString(10794);
          //
          // secondLinkLabel
          //
          this.secondLinkLabel.AutoSize = true;
          this.secondLinkLabel.Location = new System.Drawing.Point(103, 65);
          this.secondLinkLabel.Name = (string)GetResourceString(54);
          this.secondLinkLabel.Size = new System.Drawing.Size(59, 12);
          this.secondLinkLabel.TabIndex = 1;
          this.secondLinkLabel.TabStop = true;
          this.secondLinkLabel.Text = (string)GetResourceString(10812);
          //
          // secondLabel
          //
          this.secondLabel.AutoSize = true;
          this.secondLabel.Location = new System.Drawing.Point(47, 65);
          this.secondLabel.Name = (string)GetResourceString(296);
          this.secondLabel.Size = new System.Drawing.Size(29, 12);
          this.secondLabel.TabIndex = 0;
          this.secondLabel.Text = (string)GetResourceString(10834);
          //
          // firstLabel
          //
          this.firstLabel.AutoSize = true;
          this.firstLabel.Location = new System.Drawing.Point(17, 29);
          this.firstLabel.Name = (string)GetResourceString(0);
          this.firstLabel.Size = new System.Drawing.Size(59, 12);
          this.firstLabel.TabIndex = 0;
          this.firstLabel.Text = (string)GetResourceString(10842);
          //
          // otherTabPage
          //
          this.otherTabPage.Controls.Add(this.autoSaveCheckBox);
          this.otherTabPage.Location = new System.Drawing.Point(4, 22);
          this.otherTabPage.Name = (string)GetResourceString(10856);
          this.otherTabPage.Padding = new System.Windows.Forms.Padding(3);
          this.otherTabPage.Size = new System.Drawing.Size(315, 121);
          this.otherTabPage.TabIndex = 1;
          this.otherTabPage.Text = (string)GetResourceString(10876);
          this.otherTabPage.UseVisualStyleBackColor = true;
          //
          // autoSaveCheckBox
          //
          this.autoSaveCheckBox.AutoSize = true;
          this.autoSaveCheckBox.Location = new System.Drawing.Point(13, 15);
          this.autoSaveCheckBox.Name = (string)GetResourceString(10884);
          this.autoSaveCheckBox.Size = new System.Drawing.Size(228, 16);
          this.autoSaveCheckBox.TabIndex = 0;
          this.autoSaveCheckBox.Text = (string)GetResourceString(10908);
          this.autoSaveCheckBox.UseVisualStyleBackColor = true;
          this.autoSaveCheckBox.CheckedChanged += new System.EventHandler(this.AutoSaveCheckBox_CheckedChanged);
          //
          // OptionsForm
          //
          this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
          this.ClientSize = new System.Drawing.Size(323, 147);
          this.Controls.Add(this.tabControl);
          this.Name = (string)GetResourceString(10946);
          this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
          this.Text = (string)GetResourceString(10968);
          this.tabControl.ResumeLayout(false);
          this.tagTabPage.ResumeLayout(false);
          this.tagTabPage.PerformLayout();
          this.otherTabPage.ResumeLayout(false);
          this.otherTabPage.PerformLayout();
          this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tagTabPage;
        private System.Windows.Forms.LinkLabel firstLinkLabel;
        private System.Windows.Forms.LinkLabel secondLinkLabel;
        private System.Windows.Forms.Label secondLabel;
        private System.Windows.Forms.Label firstLabel;
        private System.Windows.Forms.TabPage otherTabPage;
        private System.Windows.Forms.CheckBox autoSaveCheckBox;
    }
}
