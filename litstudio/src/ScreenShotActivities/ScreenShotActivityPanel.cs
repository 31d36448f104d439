/*
 * Edits a ScreenShot activity through a WinForms panel derived from IActivityView. SetActivity
 * copies the activity's fields into the controls. The constructor registers SaveScreenShotActivity
 * as the SaveActivity action, which writes the controls back onto that same ScreenShot object, so
 * SetActivity must run before any save. Image formats are stored as string-table texts that match
 * the format buttons' captions, and loading and saving compare against the same three entries.
 * API.SetXPath is pointed at OnSetXPath so whatever calls it can fill the XPath and frame boxes,
 * and Dispose detaches it again.
 */
using StringResources;
using litcore.ictype;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using litcore.iecef;
using litsdk;

namespace ScreenShotActivities
{
    class ScreenShotActivityPanel : IActivityView
    {
        /// <summary>
        /// The activity being edited. It is set only by SetActivity and changed in place by
        /// SaveScreenShotActivity, so it stays null until SetActivity runs, and a save before then
        /// throws.
        /// </summary>
        private ScreenShot screenShot;

        public ScreenShotActivityPanel() {
            // The controls must exist before the lines below touch them, so layout runs first.
            InitializeLayout();
            // When ScreenShot.FullSupport is false the element-area option is hidden, leaving
            // target window as the only visible capture type. SetActivity can still check the
            // hidden button.
            rbElementArea.Visible = ScreenShot.FullSupport;
            this.SaveActivity = new Action(SaveScreenShotActivity);
            ivXPath.ShowVarName(true, false, true, tbXPath);
            svSaveFilePath.ShowVarName(true, false, false, false);
            // Dispose later subtracts a delegate built from the same method and instance.
            // Delegates built this way compare equal, so that detaches this handler.
            API.SetXPath = new Action<string, List<string>>(OnSetXPath);
        }

        /// <summary>
        /// Joins the XPath parts with a separator from the string table and shows them with the
        /// frame name. For parts a, b and c and separator S the box gets aSbSc. It returns early
        /// once the panel is disposed or disposing, because Invoke on a disposed control throws.
        /// </summary>
        private void OnSetXPath(string frameName, List<string> xPathParts) {
            if (IsDisposed || Disposing)
            {
                return;
            }

            // Invoke runs the update on the thread that owns the panel's handle and blocks the
            // caller until it finishes, so a caller on another thread never touches the text boxes
            // directly.
            Invoke(new EventHandler(delegate(object sender, EventArgs e) {
                tbXPath.Text = string.Join(StringTable.GetString(1436), xPathParts.ToArray());
                tbFrameName.Text = frameName;
            }));
        }

        public override void SetActivity(Activity activity)
        {
            // The activity must be a ScreenShot. For any other type, as yields null and the next
            // line throws NullReferenceException.
            this.screenShot = activity as ScreenShot;
            this.tbActivityName.Text = this.screenShot.Name;
            this.tbFrameName.Text = this.screenShot.FrameName;

            // The stored format is matched by exact, case-sensitive comparison against the format
            // buttons' caption texts. A value that matches none leaves every format button
            // unchecked, and SaveScreenShotActivity then keeps the stored format unchanged.
            var imageFormat = this.screenShot.ImageFormat;
            if (imageFormat == StringTable.GetString(33786))
            {
                this.rbFormatSecond.Checked = true;
            }
            else if (imageFormat == StringTable.GetString(33796))
            {
                this.rbFormatThird.Checked = true;
            }
            else if (imageFormat == StringTable.GetString(33776))
            {
                this.rbFormatFirst.Checked = true;
            }

            this.cbUseTempPath.Checked = this.screenShot.UseTempPath;

            // Checking either capture button fires CaptureType_CheckedChanged, which enables or
            // disables the XPath box. If the type is neither value, no button is checked and the
            // box keeps its current enabled state.
            if (this.screenShot.ScreenShotType == ScreenShotType.TargetWindow)
            {
                this.rbTargetWindow.Checked = true;
            }
            else if (this.screenShot.ScreenShotType == ScreenShotType.ElementArea)
            {
                this.rbElementArea.Checked = true;
            }
            // The text is loaded even when the box ends up disabled, so a target-window activity
            // still keeps and saves back its stored XPath.
            this.tbXPath.Text = this.screenShot.XPathStr;
            this.svSaveFilePath.VarName = this.screenShot.SaveFilePathVarName;
        }

        /// <summary>
        /// Both capture buttons share this handler. The XPath box is editable only for an
        /// element-area capture and greyed out for a target-window capture.
        /// </summary>
        private void CaptureType_CheckedChanged(object sender, EventArgs e) => this.tbXPath.Enabled = rbElementArea.Checked;

        protected override void Dispose(bool disposing)
        {
            // components is disposed only on the explicit path, but the handler removal below runs
            // on both the disposing and finalizer paths.
            if (disposing) components?.Dispose();
            // Once removed, later SetXPath calls no longer reach this panel. The disposed check in
            // OnSetXPath covers calls that arrive before this line runs.
            API.SetXPath -= new Action<string, List<string>>(OnSetXPath);
            base.Dispose(disposing);
        }

#region ConfirmUI
        /// <summary>
        /// Overwrites the fields of the ScreenShot passed to SetActivity with the current control
        /// values, in place.
        /// </summary>
        private void SaveScreenShotActivity()
        {
            // The guard keeps the stored capture type when neither button is checked. Otherwise
            // the type becomes target window only if that button is checked, and element area in
            // every other case.
            if (rbElementArea.Checked || rbTargetWindow.Checked)
            {
                this.screenShot.ScreenShotType = rbTargetWindow.Checked
                    ? ScreenShotType.TargetWindow
                    : ScreenShotType.ElementArea;
            }

            // These are the same three string-table entries that SetActivity compares against, so
            // a loaded format saves back unchanged. With no format button checked, ImageFormat is
            // left as it was.
            if (this.rbFormatSecond.Checked)
            {
                this.screenShot.ImageFormat = StringTable.GetString(33786);
            }
            else if (this.rbFormatThird.Checked)
            {
                this.screenShot.ImageFormat = StringTable.GetString(33796);
            }
            else if (this.rbFormatFirst.Checked)
            {
                this.screenShot.ImageFormat = StringTable.GetString(33776);
            }

            this.screenShot.SaveFilePathVarName = this.svSaveFilePath.VarName;
            this.screenShot.UseTempPath = this.cbUseTempPath.Checked;
            // Name, frame and XPath are trimmed, so leading and trailing whitespace typed into the
            // boxes is dropped. The XPath is saved even while its box is disabled.
            this.screenShot.Name = tbActivityName.Text.Trim();
            this.screenShot.FrameName = tbFrameName.Text.Trim();
            this.screenShot.XPathStr = tbXPath.Text.Trim();
        }
#endregion

        #region WindowsForm Designer Code

        IContainer components = null;
        private Label lblCaptureType;
        private RadioButton rbElementArea;
        private Label lblImageFormat;
        private Panel pnlImageFormat;
        private RadioButton rbFormatThird;
        private RadioButton rbFormatSecond;
        private RadioButton rbFormatFirst;
        private Label lblSaveVar;
        private SelectVarName svSaveFilePath;
        private TextBox tbXPath;
        private RadioButton rbTargetWindow;
        private Label lblXPath;
        private CheckBox cbUseTempPath;
        private Label lblHint;
        private Label lblXPathHint;
        private Label lblFrameHint;
        private Label lblFrameName;
        private TextBox tbFrameName;
        private InsertVarName ivXPath;

        /// <summary>
        /// Creates and positions every child control. Control Name and Text values come from the
        /// string table by id.
        /// </summary>
        private void InitializeLayout() {
            this.lblCaptureType = new Label();
            this.rbElementArea = new RadioButton();
            this.lblImageFormat = new Label();
            this.pnlImageFormat = new Panel();
            this.rbFormatThird = new RadioButton();
            this.rbFormatSecond = new RadioButton();
            this.rbFormatFirst = new RadioButton();
            this.lblSaveVar = new Label();
            this.svSaveFilePath = new SelectVarName();
            this.tbXPath = new TextBox();
            this.rbTargetWindow = new RadioButton();
            this.lblXPath = new Label();
            this.cbUseTempPath = new CheckBox();
            this.lblHint = new Label();
            this.lblXPathHint = new Label();
            this.lblFrameHint = new Label();
            this.lblFrameName = new Label();
            this.tbFrameName = new TextBox();
            this.ivXPath = new InsertVarName();
            ((ISupportInitialize)this.scActivityUI).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.pnlImageFormat.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCaptureType
            // 
            this.lblCaptureType.Location = new System.Drawing.Point(31, 16);
            this.lblCaptureType.Name = StringTable.GetString(296);
            this.lblCaptureType.Size = new System.Drawing.Size(53, 12);
            this.lblCaptureType.TabIndex = 0;
            this.lblCaptureType.Text = StringTable.GetString(33806);
            this.lblCaptureType.AutoSize = true;
            // 
            // rbElementArea
            // 
            this.rbElementArea.AutoSize = true;
            this.rbElementArea.Location = new System.Drawing.Point(225, 14);
            this.rbElementArea.Name = StringTable.GetString(33818);
            this.rbElementArea.Size = new System.Drawing.Size(95, 16);
            this.rbElementArea.TabIndex = 1;
            this.rbElementArea.TabStop = true;
            this.rbElementArea.Text = StringTable.GetString(33834);
            this.rbElementArea.UseVisualStyleBackColor = true;
            // Both capture buttons share one handler. CheckedChanged fires for the button being
            // unchecked as well as the one being checked, and the handler only reads
            // rbElementArea.Checked, so either event gives the same result.
            this.rbElementArea.CheckedChanged += new EventHandler(CaptureType_CheckedChanged);
            // 
            // lblImageFormat
            // 
            this.lblImageFormat.Location = new System.Drawing.Point(31, 139);
            this.lblImageFormat.Name = StringTable.GetString(866);
            this.lblImageFormat.Size = new System.Drawing.Size(53, 12);
            this.lblImageFormat.TabIndex = 0;
            this.lblImageFormat.Text = StringTable.GetString(33850);
            this.lblImageFormat.AutoSize = true;
            // 
            // pnlImageFormat
            // 
            this.pnlImageFormat.Controls.Add(this.rbFormatFirst);
            this.pnlImageFormat.Controls.Add(this.rbFormatSecond);
            this.pnlImageFormat.Controls.Add(this.rbFormatThird);
            this.pnlImageFormat.Location = new System.Drawing.Point(97, 133);
            this.pnlImageFormat.Name = StringTable.GetString(1364);
            this.pnlImageFormat.Size = new System.Drawing.Size(150, 23);
            this.pnlImageFormat.TabIndex = 2;
            // 
            // rbFormatThird
            // 
            this.rbFormatThird.AutoSize = true;
            this.rbFormatThird.Location = new System.Drawing.Point(98, 4);
            this.rbFormatThird.Name = StringTable.GetString(33890);
            this.rbFormatThird.Size = new System.Drawing.Size(41, 16);
            this.rbFormatThird.TabIndex = 1;
            this.rbFormatThird.TabStop = true;
            this.rbFormatThird.Text = StringTable.GetString(33796);
            this.rbFormatThird.UseVisualStyleBackColor = true;
            // 
            // rbFormatSecond
            // 
            this.rbFormatSecond.AutoSize = true;
            this.rbFormatSecond.Location = new System.Drawing.Point(51, 4);
            this.rbFormatSecond.Name = StringTable.GetString(33876);
            this.rbFormatSecond.Size = new System.Drawing.Size(41, 16);
            this.rbFormatSecond.TabIndex = 1;
            this.rbFormatSecond.TabStop = true;
            this.rbFormatSecond.Text = StringTable.GetString(33786);
            this.rbFormatSecond.UseVisualStyleBackColor = true;
            // 
            // rbFormatFirst
            // 
            this.rbFormatFirst.AutoSize = true;
            this.rbFormatFirst.Location = new System.Drawing.Point(4, 4);
            this.rbFormatFirst.Name = StringTable.GetString(33862);
            this.rbFormatFirst.Size = new System.Drawing.Size(41, 16);
            this.rbFormatFirst.TabIndex = 1;
            this.rbFormatFirst.TabStop = true;
            this.rbFormatFirst.Text = StringTable.GetString(33776);
            this.rbFormatFirst.UseVisualStyleBackColor = true;
            // 
            // lblSaveVar
            // 
            this.lblSaveVar.AutoSize = true;
            this.lblSaveVar.Location = new System.Drawing.Point(31, 174);
            this.lblSaveVar.Name = StringTable.GetString(1608);
            this.lblSaveVar.Size = new System.Drawing.Size(53, 12);
            this.lblSaveVar.TabIndex = 0;
            this.lblSaveVar.Text = StringTable.GetString(18786);
            // 
            // svSaveFilePath
            // 
            this.svSaveFilePath.Location = new System.Drawing.Point(97, 170);
            this.svSaveFilePath.Name = StringTable.GetString(33904);
            this.svSaveFilePath.Size = new System.Drawing.Size(176, 23);
            this.svSaveFilePath.TabIndex = 6;
            this.svSaveFilePath.VarName = "";
            // 
            // tbXPath
            // 
            this.tbXPath.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.tbXPath.Location = new System.Drawing.Point(97, 42);
            this.tbXPath.Multiline = true;
            this.tbXPath.Name = StringTable.GetString(29670);
            this.tbXPath.ScrollBars = ScrollBars.Both;
            this.tbXPath.Size = new System.Drawing.Size(375, 45);
            this.tbXPath.TabIndex = 7;
            // 
            // rbTargetWindow
            // 
            this.rbTargetWindow.AutoSize = true;
            this.rbTargetWindow.Location = new System.Drawing.Point(97, 14);
            this.rbTargetWindow.Name = StringTable.GetString(33942);
            this.rbTargetWindow.Size = new System.Drawing.Size(119, 16);
            this.rbTargetWindow.TabIndex = 1;
            this.rbTargetWindow.TabStop = true;
            this.rbTargetWindow.Text = StringTable.GetString(33960);
            this.rbTargetWindow.UseVisualStyleBackColor = true;
            this.rbTargetWindow.CheckedChanged += new EventHandler(CaptureType_CheckedChanged);
            // 
            // lblXPath
            // 
            this.lblXPath.AutoSize = true;
            this.lblXPath.Location = new System.Drawing.Point(25, 46);
            this.lblXPath.Name = StringTable.GetString(29694);
            this.lblXPath.Size = new System.Drawing.Size(59, 12);
            this.lblXPath.TabIndex = 9;
            this.lblXPath.Text = StringTable.GetString(29712);
            // 
            // cbUseTempPath
            // 
            this.cbUseTempPath.AutoSize = true;
            this.cbUseTempPath.Location = new System.Drawing.Point(292, 172);
            this.cbUseTempPath.Name = StringTable.GetString(33980);
            this.cbUseTempPath.Size = new System.Drawing.Size(156, 16);
            this.cbUseTempPath.TabIndex = 11;
            this.cbUseTempPath.Text = StringTable.GetString(34010);
            this.cbUseTempPath.UseVisualStyleBackColor = true;
            // 
            // lblHint
            // 
            this.lblHint.Location = new System.Drawing.Point(93, 201);
            this.lblHint.Name = StringTable.GetString(894);
            this.lblHint.Size = new System.Drawing.Size(461, 34);
            this.lblHint.TabIndex = 12;
            this.lblHint.ForeColor = System.Drawing.Color.Green;
            this.lblHint.Text = StringTable.GetString(34036);
            // 
            // lblXPathHint
            // 
            this.lblXPathHint.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.lblXPathHint.Location = new System.Drawing.Point(499, 42);
            this.lblXPathHint.Name = StringTable.GetString(29730);
            this.lblXPathHint.Size = new System.Drawing.Size(70, 53);
            this.lblXPathHint.TabIndex = 14;
            this.lblXPathHint.Text = StringTable.GetString(29744);
            this.lblXPathHint.ForeColor = System.Drawing.Color.Green;
            // 
            // lblFrameHint
            // 
            this.lblFrameHint.Location = new System.Drawing.Point(365, 106);
            this.lblFrameHint.Name = StringTable.GetString(850);
            this.lblFrameHint.Size = new System.Drawing.Size(197, 12);
            this.lblFrameHint.TabIndex = 21;
            this.lblFrameHint.Text = StringTable.GetString(29788);
            this.lblFrameHint.AutoSize = true;
            this.lblFrameHint.ForeColor = System.Drawing.Color.Green;
            // 
            // lblFrameName
            // 
            this.lblFrameName.AutoSize = true;
            this.lblFrameName.Location = new System.Drawing.Point(25, 105);
            this.lblFrameName.Name = StringTable.GetString(7176);
            this.lblFrameName.Size = new System.Drawing.Size(59, 12);
            this.lblFrameName.TabIndex = 18;
            this.lblFrameName.Text = StringTable.GetString(29824);
            // 
            // tbFrameName
            // 
            this.tbFrameName.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            this.tbFrameName.Location = new System.Drawing.Point(97, 102);
            this.tbFrameName.Name = StringTable.GetString(29842);
            this.tbFrameName.Size = new System.Drawing.Size(264, 21);
            this.tbFrameName.TabIndex = 20;
            // 
            // ivXPath
            // 
            this.ivXPath.Anchor = ((AnchorStyles)(AnchorStyles.Top | AnchorStyles.Right));
            this.ivXPath.Location = new System.Drawing.Point(476, 46);
            this.ivXPath.Name = StringTable.GetString(29868);
            this.ivXPath.Size = new System.Drawing.Size(16, 16);
            this.ivXPath.TabIndex = 22;
            // 
            // ScreenShotActivityPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = StringTable.GetString(34146);
            // Every control except the three format buttons goes directly into Panel1; those reach
            // it through pnlImageFormat.
            this.scActivityUI.Panel1.Controls.Add(this.ivXPath);
            this.scActivityUI.Panel1.Controls.Add(this.lblFrameHint);
            this.scActivityUI.Panel1.Controls.Add(this.tbFrameName);
            this.scActivityUI.Panel1.Controls.Add(this.lblFrameName);
            this.scActivityUI.Panel1.Controls.Add(this.lblXPathHint);
            this.scActivityUI.Panel1.Controls.Add(this.lblHint);
            this.scActivityUI.Panel1.Controls.Add(this.cbUseTempPath);
            this.scActivityUI.Panel1.Controls.Add(this.tbXPath);
            this.scActivityUI.Panel1.Controls.Add(this.lblXPath);
            this.scActivityUI.Panel1.Controls.Add(this.lblCaptureType);
            this.scActivityUI.Panel1.Controls.Add(this.lblImageFormat);
            this.scActivityUI.Panel1.Controls.Add(this.lblSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.rbElementArea);
            this.scActivityUI.Panel1.Controls.Add(this.rbTargetWindow);
            this.scActivityUI.Panel1.Controls.Add(this.pnlImageFormat);
            this.scActivityUI.Panel1.Controls.Add(this.svSaveFilePath);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize)this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.pnlImageFormat.ResumeLayout(false);
            this.pnlImageFormat.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
