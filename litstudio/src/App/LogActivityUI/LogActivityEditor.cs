/*
 * Editor panel for a log step that shows the step's log format and name in text boxes, with a
 * helper beside the format box for inserting variable names. SetActivity fills the boxes from a
 * step, and SaveActivity writes their trimmed text back, so SetActivity must be called first.
 */
#pragma warning disable 1591

namespace App.LogActivityUI
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using litsdk;
    using litcore.activity;
    using System.Drawing;
    using StringResources;
    using Support;

    class LogActivityEditor : IActivityView
    {
        /// <summary>
        /// The step being edited; it stays null until SetActivity receives a LogActivity.
        /// </summary>
        private LogActivity logActivity;
        private IContainer components;
        private Label lblLogFormat;
        private InsertVarName insertVarName;
        private TextBox tbLogFormat;

        public LogActivityEditor()
        {
            StaticHelpers.Initialize();
            InitializeComponent();

            // Runs after InitializeComponent, because tbLogFormat must already exist before it is
            // handed to insertVarName as the box to insert variable names into.
            insertVarName.ShowVarName(true, false, true, tbLogFormat);

            // Writes trimmed text back into the step last passed to SetActivity; calling it before
            // SetActivity fails, since logActivity is still null.
            SaveActivity = delegate () {
                logActivity.LogFormat = tbLogFormat.Text.Trim();
                logActivity.Name = tbActivityName.Text.Trim();
            };
        }

        public override void SetActivity(Activity activity)
        {
            // A non-LogActivity argument leaves logActivity null, so the next line throws.
            this.logActivity = activity as LogActivity;
            tbLogFormat.Text = logActivity.LogFormat;
            tbActivityName.Text = logActivity.Name;
        }

        protected override void Dispose(bool disposing)
        {
            // Child components are released only on explicit disposal, but base disposal runs in
            // both cases.
            if (disposing && this.components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout stays suspended while the label, the multiline box and the variable-name helper
        /// are placed in Panel1, then resumes.
        /// </summary>
        private void InitializeComponent()
        {
            lblLogFormat = new Label();
            tbLogFormat = new TextBox();
            insertVarName = new InsertVarName();
            ((ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            this.scActivityUI.Panel1.Controls.Add(this.insertVarName);
            this.scActivityUI.Panel1.Controls.Add(this.tbLogFormat);
            this.scActivityUI.Panel1.Controls.Add(this.lblLogFormat);
            lblLogFormat.AutoSize = true;
            lblLogFormat.Location = new Point(19, 17);
            lblLogFormat.Name = StringTable.GetString(296);
            lblLogFormat.Size = new Size(125, 12);
            lblLogFormat.TabIndex = 0;
            lblLogFormat.Text = StringTable.GetString(23090);
            tbLogFormat.Location = new Point(21, 50);
            tbLogFormat.Multiline = true;
            tbLogFormat.Name = StringTable.GetString(23114);
            tbLogFormat.ScrollBars = ScrollBars.Vertical;
            tbLogFormat.Size = new Size(489, 140);
            tbLogFormat.TabIndex = 1;
            insertVarName.Location = new Point(516, 50);
            insertVarName.Name = StringTable.GetString(23140);
            insertVarName.Size = new Size(16, 16);
            insertVarName.TabIndex = 2;
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = StringTable.GetString(23154);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
