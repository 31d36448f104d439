/*
 * Edits a ClickDown activity through a form. SetActivity copies the activity's path, frame, save
 * path, save variable, timeout and name into the controls, and OnSaveActivity writes them back;
 * the constructor registers OnSaveActivity as SaveActivity. A path picker sends a frame and a list
 * of paths through the API.SetXPath callback, which the constructor registers and Dispose removes.
 * SetActivity must run before any save, because OnSaveActivity writes into the field that
 * SetActivity fills.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using litcore.iecef;
using litsdk;

namespace ClickDownUi
{
    class ClickDownEditor : IActivityView
    {
        /// <summary>
        /// The activity being edited. It is null until SetActivity runs, and OnSaveActivity writes
        /// into it without a null check.
        /// </summary>
        private ClickDown clickDown;

        /// <summary>
        /// InitializeComponent must run first, because the variable pickers below are bound to text
        /// boxes it creates.
        /// </summary>
        public ClickDownEditor()
        {
            InitializeComponent();

            //初始化变量选择-通用
            insertXPathVar.ShowVarName(true, false, true, txtXPath);
            //初始化变量选择-InitSelectVarName
            selectSaveVar.ShowVarName(true, false, false, false);

            //路径选取按钮
            insertSavePathVar.ShowVarName(true, false, true, txtSavePath);

            // Assigning replaces any handler set by another open editor, so only the latest editor
            // receives picked paths.
            API.SetXPath = SetXPath;

            //窗体保存
            this.SaveActivity = new Action(OnSaveActivity);
        }
        /// <summary>
        /// Fills the path and frame boxes from a picker result. For example, frame "main" with
        /// parts ["a", "b"] gives a frame box of "main" and a path box with two lines, a and b.
        /// </summary>
        private void SetXPath(string frameName, List<string> xPathParts)
        {
            if (this.IsDisposed || this.Disposing)
            {
                return;
            }
            // The picker callback can arrive off the UI thread, so control updates are marshalled
            // with Invoke; the disposed check above avoids invoking on a destroyed handle.
            this.Invoke(new EventHandler(delegate
            {
                //获取信息
                txtXPath.Text = string.Join("\r\n", xPathParts.ToArray());
                // The first argument goes into the frame box and the joined list into the path
                // box, one path per line.
                txtFrameName.Text = frameName;
            }));
        }
        public override void SetActivity(Activity activity)
        {
            // Assumes the activity is a ClickDown; any other type leaves clickDown null and the
            // next line throws.
            clickDown = activity as ClickDown;

            txtXPath.Text = clickDown.XPathStr;

            txtFrameName.Text = clickDown.FrameName;
            txtSavePath.Text = clickDown.SavePath;
            selectSaveVar.VarName = clickDown.SaveVarName;

            // Setting Value outside the 1 to 36000 range allowed by numTimeOut throws
            // ArgumentOutOfRangeException.
            numTimeOut.Value = clickDown.TimeOutSecond;

            tbActivityName.Text = activity.Name;
        }

        /// <summary>
        /// Each of the four links inserts its own caption into the save path box at the caret
        /// through InsertVarName.InsertTextBox.
        /// </summary>
        private void linkPath1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(txtSavePath, linkPath1.Text);
        }

        private void linkPath2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(txtSavePath, linkPath2.Text);
        }

        private void linkPath3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(txtSavePath, linkPath3.Text);
        }

        private void linkPath4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(txtSavePath, linkPath4.Text);
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            // Unhooks the picker callback so a closed editor is not called back after disposal;
            // this runs whether or not disposing is true.
            API.SetXPath -= SetXPath;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Copies every control back into clickDown. The timeout cast needs no rounding because
        /// numTimeOut has no decimal places set here.
        /// </summary>
        private void OnSaveActivity()
        {
            clickDown.SavePath = txtSavePath.Text;
            clickDown.SaveVarName = selectSaveVar.VarName;

            // Path, frame and name are trimmed on save, while the save path is stored as typed.
            clickDown.XPathStr = txtXPath.Text.Trim();

            // The decimal value is whole seconds within 1 to 36000, so the cast cannot overflow.
            clickDown.TimeOutSecond = (int)numTimeOut.Value;
            clickDown.FrameName = txtFrameName.Text.Trim();
            clickDown.Name = tbActivityName.Text.Trim();

        }

        /// <summary>
        /// Control names and captions are looked up by numeric id in the string table, not written
        /// as literals.
        /// </summary>
        private static string GetResourceString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        private IContainer components;
        private Label lblSavePath;
        private TextBox txtXPath;
        private Label lblXPath;
        private Label lblXPathTip;
        private Label lblFrameTip;
        private Label lblFrame;
        private TextBox txtFrameName;
        private InsertVarName insertXPathVar;
        private Label lblTimeOut;
        private Label lblTimeOutTip;
        private NumericUpDown numTimeOut;
        private InsertVarName insertSavePathVar;
        private TextBox txtSavePath;
        private LinkLabel linkPath1;
        private LinkLabel linkPath4;
        private LinkLabel linkPath3;
        private LinkLabel linkPath2;
        private Label lblSaveVar;
        private SelectVarName selectSaveVar;

        /// <summary>
        /// Creates the child controls, adds them to scActivityUI.Panel1, then sets their positions,
        /// captions and link handlers. Layout is suspended for the whole setup and resumed at the
        /// end, so it is computed once. This method also sets numTimeOut's 1 to 36000 range and its
        /// default of 1800.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSavePath = new Label();
            this.txtXPath = new TextBox();
            this.lblXPath = new Label();
            this.lblXPathTip = new Label();
            this.lblFrameTip = new Label();
            this.lblFrame = new Label();
            this.txtFrameName = new TextBox();
            this.insertXPathVar = new InsertVarName();
            this.lblTimeOut = new Label();
            this.numTimeOut = new NumericUpDown();
            this.lblTimeOutTip = new Label();
            this.txtSavePath = new TextBox();
            this.insertSavePathVar = new InsertVarName();
            this.linkPath1 = new LinkLabel();
            this.linkPath4 = new LinkLabel();
            this.linkPath3 = new LinkLabel();
            this.linkPath2 = new LinkLabel();
            this.lblSaveVar = new Label();
            this.selectSaveVar = new SelectVarName();
            ((ISupportInitialize)this.scActivityUI).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            ((ISupportInitialize)this.numTimeOut).BeginInit();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.selectSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.linkPath4);
            this.scActivityUI.Panel1.Controls.Add(this.linkPath3);
            this.scActivityUI.Panel1.Controls.Add(this.linkPath2);
            this.scActivityUI.Panel1.Controls.Add(this.linkPath1);
            this.scActivityUI.Panel1.Controls.Add(this.insertSavePathVar);
            this.scActivityUI.Panel1.Controls.Add(this.txtSavePath);
            this.scActivityUI.Panel1.Controls.Add(this.lblTimeOutTip);
            this.scActivityUI.Panel1.Controls.Add(this.numTimeOut);
            this.scActivityUI.Panel1.Controls.Add(this.lblTimeOut);
            this.scActivityUI.Panel1.Controls.Add(this.insertXPathVar);
            this.scActivityUI.Panel1.Controls.Add(this.lblFrameTip);
            this.scActivityUI.Panel1.Controls.Add(this.txtFrameName);
            this.scActivityUI.Panel1.Controls.Add(this.lblFrame);
            this.scActivityUI.Panel1.Controls.Add(this.lblXPathTip);
            this.scActivityUI.Panel1.Controls.Add(this.txtXPath);
            this.scActivityUI.Panel1.Controls.Add(this.lblXPath);
            this.scActivityUI.Panel1.Controls.Add(this.lblSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.lblSavePath);
            // 
            // lblSavePath
            // 
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new Point(30, 115);
            this.lblSavePath.Name = GetResourceString(1608);
            this.lblSavePath.Size = new Size(53, 12);
            this.lblSavePath.TabIndex = 0;
            this.lblSavePath.Text = GetResourceString(18786);
            // 
            // txtXPath
            // 
            this.txtXPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.txtXPath.Location = new Point(96, 13);
            this.txtXPath.Multiline = true;
            this.txtXPath.Name = GetResourceString(29670);
            this.txtXPath.ScrollBars = ScrollBars.Both;
            this.txtXPath.Size = new Size(375, 45);
            this.txtXPath.TabIndex = 7;
            // 
            // lblXPath
            // 
            this.lblXPath.AutoSize = true;
            this.lblXPath.Location = new Point(24, 17);
            this.lblXPath.Name = GetResourceString(29694);
            this.lblXPath.Size = new Size(59, 12);
            this.lblXPath.TabIndex = 9;
            this.lblXPath.Text = GetResourceString(29712);
            // 
            // lblXPathTip
            // 
            this.lblXPathTip.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblXPathTip.ForeColor = Color.Green;
            this.lblXPathTip.Location = new Point(498, 13);
            this.lblXPathTip.Name = GetResourceString(29730);
            this.lblXPathTip.Size = new Size(70, 53);
            this.lblXPathTip.TabIndex = 14;
            this.lblXPathTip.Text = GetResourceString(29744);
            // 
            // lblFrameTip
            // 
            this.lblFrameTip.AutoSize = true;
            this.lblFrameTip.ForeColor = Color.Green;
            this.lblFrameTip.Location = new Point(364, 77);
            this.lblFrameTip.Name = GetResourceString(850);
            this.lblFrameTip.Size = new Size(197, 12);
            this.lblFrameTip.TabIndex = 21;
            this.lblFrameTip.Text = GetResourceString(29788);
            // 
            // lblFrame
            // 
            this.lblFrame.AutoSize = true;
            this.lblFrame.Location = new Point(24, 76);
            this.lblFrame.Name = GetResourceString(7176);
            this.lblFrame.Size = new Size(59, 12);
            this.lblFrame.TabIndex = 18;
            this.lblFrame.Text = GetResourceString(29824);
            // 
            // txtFrameName
            // 
            this.txtFrameName.Location = new Point(96, 73);
            this.txtFrameName.Name = GetResourceString(29842);
            this.txtFrameName.Size = new Size(264, 21);
            this.txtFrameName.TabIndex = 20;
            // 
            // insertXPathVar
            // 
            this.insertXPathVar.Location = new Point(475, 17);
            this.insertXPathVar.Name = GetResourceString(29868);
            this.insertXPathVar.Size = new Size(16, 16);
            this.insertXPathVar.TabIndex = 22;
            // 
            // lblTimeOut
            // 
            this.lblTimeOut.AutoSize = true;
            this.lblTimeOut.Location = new Point(30, 187);
            this.lblTimeOut.Name = GetResourceString(296);
            this.lblTimeOut.Size = new Size(53, 12);
            this.lblTimeOut.TabIndex = 23;
            this.lblTimeOut.Text = GetResourceString(29886);
            // 
            // numTimeOut
            // 
            this.numTimeOut.Location = new Point(96, 183);
            this.numTimeOut.Maximum = new decimal(new int[] { 36000, 0, 0, 0 });
            this.numTimeOut.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.numTimeOut.Name = GetResourceString(29898);
            this.numTimeOut.Size = new Size(86, 21);
            this.numTimeOut.TabIndex = 24;
            this.numTimeOut.Value = new decimal(new int[] { 1800, 0, 0, 0 });
            // 
            // lblTimeOutTip
            // 
            this.lblTimeOutTip.AutoSize = true;
            this.lblTimeOutTip.ForeColor = Color.Green;
            this.lblTimeOutTip.Location = new Point(191, 186);
            this.lblTimeOutTip.Name = GetResourceString(866);
            this.lblTimeOutTip.Size = new Size(341, 12);
            this.lblTimeOutTip.TabIndex = 25;
            this.lblTimeOutTip.Text = GetResourceString(29930);
            // 
            // txtSavePath
            // 
            this.txtSavePath.Location = new Point(96, 110);
            this.txtSavePath.Name = GetResourceString(29990);
            this.txtSavePath.Size = new Size(264, 21);
            this.txtSavePath.TabIndex = 26;
            // 
            // insertSavePathVar
            // 
            this.insertSavePathVar.Location = new Point(372, 112);
            this.insertSavePathVar.Name = GetResourceString(30014);
            this.insertSavePathVar.Size = new Size(16, 16);
            this.insertSavePathVar.TabIndex = 27;
            // 
            // linkPath1
            // 
            this.linkPath1.AutoSize = true;
            this.linkPath1.Location = new Point(394, 107);
            this.linkPath1.Name = GetResourceString(18916);
            this.linkPath1.Size = new Size(65, 12);
            this.linkPath1.TabIndex = 28;
            this.linkPath1.TabStop = true;
            this.linkPath1.Text = GetResourceString(3608);
            this.linkPath1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPath1_LinkClicked);
            // 
            // linkPath4
            // 
            this.linkPath4.AutoSize = true;
            this.linkPath4.Location = new Point(465, 129);
            this.linkPath4.Name = GetResourceString(18484);
            this.linkPath4.Size = new Size(77, 12);
            this.linkPath4.TabIndex = 31;
            this.linkPath4.TabStop = true;
            this.linkPath4.Text = GetResourceString(18502);
            this.linkPath4.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPath4_LinkClicked);
            // 
            // linkPath3
            // 
            this.linkPath3.AutoSize = true;
            this.linkPath3.Location = new Point(394, 129);
            this.linkPath3.Name = GetResourceString(18798);
            this.linkPath3.Size = new Size(65, 12);
            this.linkPath3.TabIndex = 29;
            this.linkPath3.TabStop = true;
            this.linkPath3.Text = GetResourceString(18814);
            this.linkPath3.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPath3_LinkClicked);
            // 
            // linkPath2
            // 
            this.linkPath2.AutoSize = true;
            this.linkPath2.Location = new Point(465, 107);
            this.linkPath2.Name = GetResourceString(18830);
            this.linkPath2.Size = new Size(77, 12);
            this.linkPath2.TabIndex = 30;
            this.linkPath2.TabStop = true;
            this.linkPath2.Text = GetResourceString(18864);
            this.linkPath2.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkPath2_LinkClicked);
            // 
            // lblSaveVar
            // 
            this.lblSaveVar.AutoSize = true;
            this.lblSaveVar.Location = new Point(30, 152);
            this.lblSaveVar.Name = GetResourceString(894);
            this.lblSaveVar.Size = new Size(53, 12);
            this.lblSaveVar.TabIndex = 0;
            this.lblSaveVar.Text = GetResourceString(18662);
            // 
            // selectSaveVar
            // 
            this.selectSaveVar.Location = new Point(96, 146);
            this.selectSaveVar.Name = GetResourceString(3950);
            this.selectSaveVar.Size = new Size(151, 23);
            this.selectSaveVar.TabIndex = 32;
            this.selectSaveVar.VarName = "";
            // 
            // ClickDownEditor
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = GetResourceString(30038);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize)this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            ((ISupportInitialize)this.numTimeOut).EndInit();
            this.ResumeLayout(false);
        }

    }
}
