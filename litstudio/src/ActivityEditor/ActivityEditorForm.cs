/*
 * Lets the user choose one of four system actions (lockscreen, logoff, restart, shutdown) for a
 * Commond step and rename the step. SetActivity stores the step in the commond field, checks the
 * matching radio button and fills the name box. SaveActivityData, registered as SaveActivity in
 * the constructor, writes the checked button and the trimmed name back to that same object.
 * SetActivity must run before any save, because saving reads the commond field that SetActivity
 * sets.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using litcore.iecef;
using litcore.ictype;
using litsdk;

namespace ActivityEditor
{
    internal class ActivityEditorForm : IActivityView
    {
        /// <summary>
        /// The step being edited; SetActivity sets it, and SaveActivityData changes this object in
        /// place rather than returning a new one.
        /// </summary>
        private Commond commond;
        private IContainer components;
        private RadioButton rbShutdown;
        private RadioButton rbRestart;
        private RadioButton rbLogoff;
        private RadioButton rbLockScreen;
        private Label labelTargetAction;
        public ActivityEditorForm()
        {
            InitializeLibrary();
            InitializeComponent();
            // Hands the base view the routine that writes the edits back to the step.
            SaveActivity = SaveActivityData;
        }
        public override void SetActivity(Activity activity)
        {
            // A non-Commond activity leaves commond null, so the switch below throws
            // NullReferenceException.
            commond = activity as Commond;
            // A CmdType outside these four cases leaves every radio button as the designer set it,
            // and none is checked.
            switch (commond.CmdType)
            {
                case CommondType.lockscreen:
                    rbLockScreen.Checked = true;
                    break;
                case CommondType.logoff:
                    rbLogoff.Checked = true;
                    break;
                case CommondType.restart:
                    rbRestart.Checked = true;
                    break;
                case CommondType.shutdown:
                    rbShutdown.Checked = true;
                    break;
            }
            tbActivityName.Text = commond.Name;
        }
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never creates components, so it can still be null here.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }
        /// <summary>
        /// All four radio buttons go into scActivityUI.Panel1, so checking one clears the others.
        /// This lets SetActivity and SaveActivityData treat them as one choice with at most one
        /// checked.
        /// </summary>
        private void InitializeComponent()
        {
            labelTargetAction = new Label();
            rbLockScreen = new RadioButton();
            rbLogoff = new RadioButton();
            rbRestart = new RadioButton();
            rbShutdown = new RadioButton();
            ((ISupportInitialize)(scActivityUI)).BeginInit();
            scActivityUI.Panel1.SuspendLayout();
            scActivityUI.Panel2.SuspendLayout();
            scActivityUI.SuspendLayout();
            SuspendLayout();
            scActivityUI.Panel1.Controls.Add(rbShutdown);
            scActivityUI.Panel1.Controls.Add(rbRestart);
            scActivityUI.Panel1.Controls.Add(rbLogoff);
            scActivityUI.Panel1.Controls.Add(rbLockScreen);
            scActivityUI.Panel1.Controls.Add(labelTargetAction);
            labelTargetAction.AutoSize = true;
            labelTargetAction.Location = new System.Drawing.Point(30, 28);
            labelTargetAction.Name = "labelX3";
            labelTargetAction.Size = new System.Drawing.Size(53, 12);
            labelTargetAction.TabIndex = 0;
            labelTargetAction.Text = "目标动作:";
            rbLockScreen.AutoSize = true;
            rbLockScreen.Location = new System.Drawing.Point(102, 28);
            rbLockScreen.Name = "锁屏";
            rbLockScreen.Size = new System.Drawing.Size(47, 16);
            rbLockScreen.TabIndex = 1;
            rbLockScreen.TabStop = true;
            rbLockScreen.Text = "锁屏";
            rbLockScreen.UseVisualStyleBackColor = true;
            rbLogoff.AutoSize = true;
            rbLogoff.Location = new System.Drawing.Point(168, 28);
            rbLogoff.Name = "注销";
            rbLogoff.Size = new System.Drawing.Size(47, 16);
            rbLogoff.TabIndex = 1;
            rbLogoff.TabStop = true;
            rbLogoff.Text = "注销";
            rbLogoff.UseVisualStyleBackColor = true;
            rbRestart.AutoSize = true;
            rbRestart.Location = new System.Drawing.Point(236, 28);
            rbRestart.Name = "重启";
            rbRestart.Size = new System.Drawing.Size(47, 16);
            rbRestart.TabIndex = 1;
            rbRestart.TabStop = true;
            rbRestart.Text = "重启";
            rbRestart.UseVisualStyleBackColor = true;
            rbShutdown.AutoSize = true;
            rbShutdown.Location = new System.Drawing.Point(305, 28);
            rbShutdown.Name = "关机";
            rbShutdown.Size = new System.Drawing.Size(47, 16);
            rbShutdown.TabIndex = 1;
            rbShutdown.TabStop = true;
            rbShutdown.Text = "关机";
            rbShutdown.UseVisualStyleBackColor = true;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            Name = "ActivityControl.DesktopShutdown";
            scActivityUI.Panel1.ResumeLayout(false);
            scActivityUI.Panel1.PerformLayout();
            scActivityUI.Panel2.ResumeLayout(false);
            scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize)(scActivityUI)).EndInit();
            scActivityUI.ResumeLayout(false);
            ResumeLayout(false);
        }
        private void SaveActivityData()
        {
            // If no button is checked, CmdType keeps its old value, but the name is still written.
            if (rbLockScreen.Checked)
                commond.CmdType = CommondType.lockscreen;
            else if (rbLogoff.Checked)
                commond.CmdType = CommondType.logoff;
            else if (rbRestart.Checked)
                commond.CmdType = CommondType.restart;
            else if (rbShutdown.Checked)
                commond.CmdType = CommondType.shutdown;
            // Whitespace-only input is saved as an empty name.
            commond.Name = tbActivityName.Text.Trim();
        }
        internal static void InitializeLibrary()
        {
            Support.StaticHelpers.Initialize();
        }
    }
}
