/*
 * Edits an Exist activity: SetActivity copies the activity's name, XPath text, frame name and X/Y
 * variable names into the controls, and the SaveActivity delegate set in the constructor copies
 * them back. While the editor is alive, it holds the static API.SetXPath slot, so OnSetXPath can
 * fill the path and frame boxes. Dispose clears that slot again.
 */
namespace ActivityEditor
{
    using litcore.iecef;
    using litsdk;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ExistActivityEditor : IActivityView
    {
        /// <summary>
        /// Set only by SetActivity, and the save delegate writes into it, so saving before
        /// SetActivity throws a NullReferenceException.
        /// </summary>
        private Exist activity;
        private IContainer components;
        private TextBox txtXPath;
        private Label lblXPath;
        private Label lblXPathHint;
        private Label lblFrameHint;
        private TextBox txtFrame;
        private Label lblFrame;
        private Label lblYPos;
        private SelectVarName svrYPos;
        private SelectVarName svrXPos;
        private Label lblXPos;
        private Label lblPosHint;
        private InsertVarName ivxPath;

        public ExistActivityEditor()
        {
            this.InitializeComponent();
            this.svrXPos.ShowVarName(false, false, true, false);
            this.svrYPos.ShowVarName(false, false, true, false);
            this.ivxPath.ShowVarName(true, false, true, this.txtXPath);
            base.SaveActivity = delegate {
                this.activity.Name = base.tbActivityName.Text;
                // Trim keeps stray whitespace or trailing newlines out of the saved path and
                // frame.
                this.activity.XPathStr = this.txtXPath.Text.Trim();
                this.activity.FrameName = this.txtFrame.Text.Trim();
                this.activity.XPosVarName = this.svrXPos.VarName;
                this.activity.YPosVarName = this.svrYPos.VarName;
            };
            // Assigning rather than adding means the most recently created editor receives picks.
            API.SetXPath = new Action<string, List<string>>(this.OnSetXPath);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // Remove the same handler that the constructor assigned; delegate equality matches on
            // target and method, so a fresh delegate over this.OnSetXPath still matches and the
            // static API slot stops referencing this disposed editor.
            API.SetXPath = (Action<string, List<string>>) Delegate.Remove(API.SetXPath, new Action<string, List<string>>(this.OnSetXPath));
            base.Dispose(disposing);
        }

        private void OnSetXPath(string frameName, List<string> xPaths)
        {
            // Invoke is synchronous, so the caller of API.SetXPath waits until the UI thread has
            // filled both boxes.
            if (!base.IsDisposed && !base.Disposing)
            {
                // The browser pick arrives off the UI thread, so the text boxes are updated
                // through Invoke; the disposal check above avoids invoking on a destroyed handle.
                base.Invoke(new EventHandler(delegate (object sender, EventArgs e) {
                    // Each picked path goes on its own line of the multiline box, so two paths
                    // become "a\r\nb".
                    this.txtXPath.Text = string.Join("\r\n", xPaths.ToArray());
                    this.txtFrame.Text = frameName;
                }));
            }
        }

        public override void SetActivity(Activity activity)
        {
            // The as-cast yields null for any Activity that is not an Exist, and the next line
            // then throws, so callers must pass an Exist.
            this.activity = activity as Exist;
            this.txtXPath.Text = this.activity.XPathStr;
            base.tbActivityName.Text = this.activity.Name;
            this.txtFrame.Text = this.activity.FrameName;
            this.svrXPos.VarName = this.activity.XPosVarName;
            this.svrYPos.VarName = this.activity.YPosVarName;
        }

        /// <summary>
        /// Only Panel1 of the inherited split container is filled here. Layout on the form, the
        /// container and both panels is suspended before the controls are added and resumed at the
        /// end, so each one lays out once instead of after every property change.
        /// </summary>
        private void InitializeComponent()
        {
            this.txtXPath = new TextBox();
            this.lblXPath = new Label();
            this.lblXPathHint = new Label();
            this.lblFrame = new Label();
            this.txtFrame = new TextBox();
            this.lblFrameHint = new Label();
            this.lblXPos = new Label();
            this.svrXPos = new SelectVarName();
            this.svrYPos = new SelectVarName();
            this.lblYPos = new Label();
            this.lblPosHint = new Label();
            this.ivxPath = new InsertVarName();
            ((ISupportInitialize) base.scActivityUI).BeginInit();
            base.scActivityUI.Panel1.SuspendLayout();
            base.scActivityUI.Panel2.SuspendLayout();
            base.scActivityUI.SuspendLayout();
            base.SuspendLayout();
            base.scActivityUI.Panel1.Controls.Add(this.ivxPath);
            base.scActivityUI.Panel1.Controls.Add(this.lblYPos);
            base.scActivityUI.Panel1.Controls.Add(this.svrYPos);
            base.scActivityUI.Panel1.Controls.Add(this.svrXPos);
            base.scActivityUI.Panel1.Controls.Add(this.lblPosHint);
            base.scActivityUI.Panel1.Controls.Add(this.lblFrameHint);
            base.scActivityUI.Panel1.Controls.Add(this.txtFrame);
            base.scActivityUI.Panel1.Controls.Add(this.lblXPathHint);
            base.scActivityUI.Panel1.Controls.Add(this.lblXPos);
            base.scActivityUI.Panel1.Controls.Add(this.lblFrame);
            base.scActivityUI.Panel1.Controls.Add(this.txtXPath);
            base.scActivityUI.Panel1.Controls.Add(this.lblXPath);
            this.txtXPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtXPath.Location = new Point(80, 12);
            this.txtXPath.Multiline = true;
            this.txtXPath.Name = "txtXPath";
            this.txtXPath.ScrollBars = ScrollBars.Both;
            this.txtXPath.Size = new Size(0x171, 0x33);
            this.txtXPath.TabIndex = 1;
            this.lblXPath.AutoSize = true;
            this.lblXPath.Location = new Point(0x13, 15);
            this.lblXPath.Name = "Label1";
            this.lblXPath.Size = new Size(0x35, 0x18);
            this.lblXPath.TabIndex = 0;
            this.lblXPath.Text = "XPath:";
            this.lblXPathHint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblXPathHint.ForeColor = Color.Green;
            this.lblXPathHint.Location = new Point(0x1db, 15);
            this.lblXPathHint.Name = "Label3";
            this.lblXPathHint.Size = new Size(0x59, 0x30);
            this.lblXPathHint.TabIndex = 15;
            this.lblXPathHint.Text = "Full XPath copied to\r\nthe clipboard";
            this.lblFrame.AutoSize = true;
            this.lblFrame.Location = new Point(12, 0x51);
            this.lblFrame.Name = "Label13";
            this.lblFrame.Size = new Size(0x3b, 12);
            this.lblFrame.TabIndex = 5;
            this.lblFrame.Text = "Iframe:";
            this.txtFrame.Location = new Point(80, 0x4d);
            this.txtFrame.Name = "txtFrame";
            this.txtFrame.Size = new Size(0x115, 0x15);
            this.txtFrame.TabIndex = 0x10;
            this.lblFrameHint.AutoSize = true;
            this.lblFrameHint.ForeColor = Color.Green;
            this.lblFrameHint.Location = new Point(0x16b, 0x51);
            this.lblFrameHint.Name = "Label11";
            this.lblFrameHint.Size = new Size(0xc5, 12);
            this.lblFrameHint.TabIndex = 0x11;
            this.lblFrameHint.Text = "默认为顶层，如不在Iframe内执行留空";
            this.lblXPos.AutoSize = true;
            this.lblXPos.Location = new Point(13, 0x79);
            this.lblXPos.Name = "Label16";
            this.lblXPos.Size = new Size(0x3b, 12);
            this.lblXPos.TabIndex = 5;
            this.lblXPos.Text = "X var:";
            this.svrXPos.Location = new Point(80, 0x75);
            this.svrXPos.Name = "svrXPos";
            this.svrXPos.Size = new Size(0x67, 0x17);
            this.svrXPos.TabIndex = 0x12;
            this.svrXPos.VarName = "";
            this.svrYPos.Location = new Point(0xfc, 0x75);
            this.svrYPos.Name = "svrYPos";
            this.svrYPos.Size = new Size(0x67, 0x17);
            this.svrYPos.TabIndex = 0x12;
            this.svrYPos.VarName = "";
            this.lblYPos.AutoSize = true;
            this.lblYPos.Location = new Point(0xba, 0x7a);
            this.lblYPos.Name = "Label17";
            this.lblYPos.Size = new Size(0x3b, 12);
            this.lblYPos.TabIndex = 0x13;
            this.lblYPos.Text = "Y var:";
            this.lblPosHint.AutoSize = true;
            this.lblPosHint.ForeColor = Color.Green;
            this.lblPosHint.Location = new Point(0x16b, 0x79);
            this.lblPosHint.Name = "Label15";
            this.lblPosHint.Size = new Size(0xc5, 12);
            this.lblPosHint.TabIndex = 0x11;
            this.lblPosHint.Text = "存储x/y坐标位置，留空则执行标准click";
            this.ivxPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ivxPath.Location = new Point(0x1c7, 14);
            this.ivxPath.Name = "ivxPath";
            this.ivxPath.Size = new Size(0x10, 0x10);
            this.ivxPath.TabIndex = 20;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "ActivityClickExist";
            base.scActivityUI.Panel1.ResumeLayout(false);
            base.scActivityUI.Panel1.PerformLayout();
            base.scActivityUI.Panel2.ResumeLayout(false);
            base.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize) base.scActivityUI).EndInit();
            base.scActivityUI.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
