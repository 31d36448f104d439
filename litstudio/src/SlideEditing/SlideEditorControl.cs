/*
 * Windows Forms editor for a Slide activity. SetActivity copies the slide's fields into the
 * controls, and SaveSlide, installed as SaveActivity, writes them back. While the control lives,
 * XPath picks reported through API.SetXPath fill the frame name and whichever XPath box the user
 * last clicked. Each "use XPath" checkbox enables or disables its label and text box.
 */
using litcore.iecef;
using litsdk;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SlideEditing
{
    internal class SlideEditorControl : IActivityView
    {
        public SlideEditorControl()
        {
            this.InitializeComponent();
            // Ties each insert-variable button to the coordinate text box it fills.
            this.insertVarStartX.ShowVarName(true, false, true, this.tbStartX);
            this.insertVarStartY.ShowVarName(true, false, true, this.tbStartY);
            this.insertVarEndX.ShowVarName(true, false, true, this.tbEndX);
            this.insertVarEndY.ShowVarName(true, false, true, this.tbEndY);
            this.SaveActivity = new Action(this.SaveSlide);
            // Plain assignment replaces any handler already held by API.SetXPath, so only the most
            // recently constructed editor receives picks until Dispose removes it.
            API.SetXPath = new Action<string, List<string>>(this.OnSetXPath);
        }

        private void OnSetXPath(string frameName, List<string> xPathParts)
        {
            // Invoke on a disposed control throws, so late callbacks are dropped.
            if (base.IsDisposed || base.Disposing)
            {
                return;
            }
            // Invoke runs the update on the UI thread and blocks the caller until it finishes,
            // because the pick may arrive from another thread.
            base.Invoke((EventHandler)delegate (object sender, EventArgs e)
            {
                // If the user never clicked an XPath box, picks go to the start box.
                if (this.activeXPathTextBox == null)
                {
                    this.activeXPathTextBox = this.tbStartXPath;
                }
                // The first argument goes to the frame name. The first entry of xPathParts goes to the
                // active box, or an empty string if the list is empty.
                this.tbFrameName.Text = frameName;
                this.activeXPathTextBox.Text = ((xPathParts.Count > 0) ? xPathParts[0] : "");
            });
        }

        public override void SetActivity(litsdk.Activity act)
        {
            // The as cast yields null for a non-Slide activity, and the next line then throws
            // NullReferenceException.
            this.slide = (act as Slide);
            this.chkRelative.Checked = this.slide.Relative;
            this.tbActivityName.Text = this.slide.Name;
            this.chkUseEndXPath.Checked = this.slide.UseEndXpath;
            // Setting Checked raises CheckedChanged only when the value changes, which updates the
            // enabled state of the matching XPath box.
            this.chkUseStartXPath.Checked = this.slide.UseStartXPath;
            this.tbFrameName.Text = this.slide.FrameName;
            this.tbStartY.Text = this.slide.StartY;
            this.tbStartX.Text = this.slide.StartX;
            this.tbStartXPath.Text = this.slide.StartXPath;
            this.tbEndX.Text = this.slide.EndX;
            this.tbEndY.Text = this.slide.EndY;
            this.tbEndXPath.Text = this.slide.EndXPath;
        }

        private void chkUseStartXPath_CheckedChanged(object sender, EventArgs e)
        {
            // Disabling the box keeps its text, and SaveSlide still saves it.
            this.lblStartXPath.Enabled = (this.tbStartXPath.Enabled = this.chkUseStartXPath.Checked);
        }

        private void tbStartXPath_MouseClick(object sender, MouseEventArgs e)
        {
            // Marks this box as the target for the next XPath pick.
            this.activeXPathTextBox = this.tbStartXPath;
        }

        private void tbEndXPath_MouseClick(object sender, MouseEventArgs e)
        {
            this.activeXPathTextBox = this.tbEndXPath;
        }

        private void chkUseEndXPath_CheckedChanged(object sender, EventArgs e)
        {
            this.lblEndXPath.Enabled = (this.tbEndXPath.Enabled = this.chkUseEndXPath.Checked);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            // Runs whether or not disposing is true, so the API stops calling into this control.
            API.SetXPath -= new Action<string, List<string>>(this.OnSetXPath);
            base.Dispose(disposing);
        }

        /// <summary>
        /// The XPath boxes and their labels start disabled. The split container scActivityUI is
        /// inherited and gets its layout suspended while children are added.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblStart = new Label();
            this.lblEnd = new Label();
            this.lblStartY = new Label();
            this.lblStartX = new Label();
            this.lblEndY = new Label();
            this.lblEndX = new Label();
            this.chkRelative = new CheckBox();
            this.lblFrameHint = new Label();
            this.tbFrameName = new TextBox();
            this.lblFrameName = new Label();
            this.chkUseStartXPath = new CheckBox();
            this.chkUseEndXPath = new CheckBox();
            this.lblStartXPath = new Label();
            this.lblEndXPath = new Label();
            this.tbStartXPath = new TextBox();
            this.tbEndXPath = new TextBox();
            this.lblCoordinateHint = new Label();
            this.tbStartX = new TextBox();
            this.tbEndY = new TextBox();
            this.tbEndX = new TextBox();
            this.tbStartY = new TextBox();
            this.insertVarStartX = new InsertVarName();
            this.insertVarEndY = new InsertVarName();
            this.insertVarStartY = new InsertVarName();
            this.insertVarEndX = new InsertVarName();
            this.lblFrameNote = new Label();
            ((ISupportInitialize)this.scActivityUI).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            base.SuspendLayout();
            this.scActivityUI.Panel1.Controls.Add(this.tbStartY);
            this.scActivityUI.Panel1.Controls.Add(this.tbEndY);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarEndX);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarStartY);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarEndY);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarStartX);
            this.scActivityUI.Panel1.Controls.Add(this.tbEndX);
            this.scActivityUI.Panel1.Controls.Add(this.tbStartX);
            this.scActivityUI.Panel1.Controls.Add(this.lblFrameNote);
            this.scActivityUI.Panel1.Controls.Add(this.lblCoordinateHint);
            this.scActivityUI.Panel1.Controls.Add(this.tbEndXPath);
            this.scActivityUI.Panel1.Controls.Add(this.tbStartXPath);
            this.scActivityUI.Panel1.Controls.Add(this.chkUseEndXPath);
            this.scActivityUI.Panel1.Controls.Add(this.chkUseStartXPath);
            this.scActivityUI.Panel1.Controls.Add(this.lblFrameHint);
            this.scActivityUI.Panel1.Controls.Add(this.tbFrameName);
            this.scActivityUI.Panel1.Controls.Add(this.lblFrameName);
            this.scActivityUI.Panel1.Controls.Add(this.chkRelative);
            this.scActivityUI.Panel1.Controls.Add(this.lblEndX);
            this.scActivityUI.Panel1.Controls.Add(this.lblStartX);
            this.scActivityUI.Panel1.Controls.Add(this.lblEndY);
            this.scActivityUI.Panel1.Controls.Add(this.lblStartY);
            this.scActivityUI.Panel1.Controls.Add(this.lblEnd);
            this.scActivityUI.Panel1.Controls.Add(this.lblEndXPath);
            this.scActivityUI.Panel1.Controls.Add(this.lblStartXPath);
            this.scActivityUI.Panel1.Controls.Add(this.lblStart);
            this.lblStart.AutoSize = true;
            this.lblStart.Location = new Point(31, 61);
            this.lblStart.Name = "label10";
            this.lblStart.Size = new Size(53, 12);
            this.lblStart.TabIndex = 0;
            this.lblStart.Text = "Start X";
            this.lblEnd.AutoSize = true;
            this.lblEnd.Location = new Point(31, 99);
            this.lblEnd.Name = "label9";
            this.lblEnd.Size = new Size(53, 12);
            this.lblEnd.TabIndex = 0;
            this.lblEnd.Text = "Start X3";
            this.lblStartY.AutoSize = true;
            this.lblStartY.Location = new Point(213, 61);
            this.lblStartY.Name = "label7";
            this.lblStartY.Size = new Size(11, 12);
            this.lblStartY.TabIndex = 25;
            this.lblStartY.Text = "2";
            this.lblStartX.AutoSize = true;
            this.lblStartX.Location = new Point(88, 61);
            this.lblStartX.Name = "label6";
            this.lblStartX.Size = new Size(11, 12);
            this.lblStartX.TabIndex = 23;
            this.lblStartX.Text = "1";
            this.lblEndY.AutoSize = true;
            this.lblEndY.Location = new Point(213, 100);
            this.lblEndY.Name = "label8";
            this.lblEndY.Size = new Size(11, 12);
            this.lblEndY.TabIndex = 28;
            this.lblEndY.Text = "3";
            this.lblEndX.AutoSize = true;
            this.lblEndX.Location = new Point(88, 100);
            this.lblEndX.Name = "label11";
            this.lblEndX.Size = new Size(11, 12);
            this.lblEndX.TabIndex = 33;
            this.lblEndX.Text = "0";
            this.chkRelative.AutoSize = true;
            this.chkRelative.Location = new Point(340, 99);
            this.chkRelative.Name = "checkBox3";
            this.chkRelative.Size = new Size(180, 16);
            this.chkRelative.TabIndex = 34;
            this.chkRelative.Text = "use relative coordinations (%)";
            this.chkRelative.UseVisualStyleBackColor = true;
            this.lblFrameHint.AutoSize = true;
            this.lblFrameHint.ForeColor = Color.Green;
            this.lblFrameHint.Location = new Point(358, 20);
            this.lblFrameHint.Name = "AlwaysUnchecked";
            this.lblFrameHint.Size = new Size(197, 12);
            this.lblFrameHint.TabIndex = 37;
            this.lblFrameHint.Text = "img xpath of first vertex of the slide";
            this.tbFrameName.Location = new Point(90, 16);
            this.tbFrameName.Name = "textBox1";
            this.tbFrameName.Size = new Size(264, 21);
            this.tbFrameName.TabIndex = 36;
            this.lblFrameName.AutoSize = true;
            this.lblFrameName.Location = new Point(26, 19);
            this.lblFrameName.Name = "label4";
            this.lblFrameName.Size = new Size(59, 12);
            this.lblFrameName.TabIndex = 35;
            this.lblFrameName.Text = "iFrameName";
            this.chkUseStartXPath.AutoSize = true;
            this.chkUseStartXPath.Location = new Point(417, 141);
            this.chkUseStartXPath.Name = "checkBox2";
            this.chkUseStartXPath.Size = new Size(144, 16);
            this.chkUseStartXPath.TabIndex = 38;
            this.chkUseStartXPath.Text = "Use xPath Start Position";
            this.chkUseStartXPath.UseVisualStyleBackColor = true;
            this.chkUseStartXPath.CheckedChanged += new EventHandler(this.chkUseStartXPath_CheckedChanged);
            this.chkUseEndXPath.AutoSize = true;
            this.chkUseEndXPath.Location = new Point(417, 175);
            this.chkUseEndXPath.Name = "checkBox1";
            this.chkUseEndXPath.Size = new Size(144, 16);
            this.chkUseEndXPath.TabIndex = 38;
            this.chkUseEndXPath.Text = "Use xPath End Position";
            this.chkUseEndXPath.UseVisualStyleBackColor = true;
            this.chkUseEndXPath.CheckedChanged += new EventHandler(this.chkUseEndXPath_CheckedChanged);
            this.lblStartXPath.AutoSize = true;
            this.lblStartXPath.Enabled = false;
            this.lblStartXPath.Location = new Point(26, 143);
            this.lblStartXPath.Name = "label1";
            this.lblStartXPath.Size = new Size(53, 12);
            this.lblStartXPath.TabIndex = 0;
            this.lblStartXPath.Text = "XPath X2";
            this.lblEndXPath.AutoSize = true;
            this.lblEndXPath.Enabled = false;
            this.lblEndXPath.Location = new Point(26, 176);
            this.lblEndXPath.Name = "label2";
            this.lblEndXPath.Size = new Size(53, 12);
            this.lblEndXPath.TabIndex = 0;
            this.lblEndXPath.Text = "XPath X1";
            this.tbStartXPath.Enabled = false;
            this.tbStartXPath.Location = new Point(90, 140);
            this.tbStartXPath.Name = "textBox2";
            this.tbStartXPath.Size = new Size(309, 21);
            this.tbStartXPath.TabIndex = 39;
            this.tbStartXPath.MouseClick += new MouseEventHandler(this.tbStartXPath_MouseClick);
            this.tbEndXPath.Enabled = false;
            this.tbEndXPath.Location = new Point(90, 174);
            this.tbEndXPath.Name = "textBox2";
            this.tbEndXPath.Size = new Size(309, 21);
            this.tbEndXPath.TabIndex = 40;
            this.tbEndXPath.MouseClick += new MouseEventHandler(this.tbEndXPath_MouseClick);
            this.lblCoordinateHint.AutoSize = true;
            this.lblCoordinateHint.ForeColor = Color.Green;
            this.lblCoordinateHint.Location = new Point(338, 62);
            this.lblCoordinateHint.Name = "AlwaysChecked2";
            this.lblCoordinateHint.Size = new Size(221, 12);
            this.lblCoordinateHint.TabIndex = 41;
            this.lblCoordinateHint.Text = "X2 / X1 expressions are not yet supported";
            this.tbStartX.Location = new Point(102, 58);
            this.tbStartX.Name = "textBox4";
            this.tbStartX.Size = new Size(75, 21);
            this.tbStartX.TabIndex = 42;
            this.tbEndY.Location = new Point(227, 96);
            this.tbEndY.Name = "textBox5";
            this.tbEndY.Size = new Size(75, 21);
            this.tbEndY.TabIndex = 43;
            this.tbEndX.Location = new Point(102, 95);
            this.tbEndX.Name = "textBox6";
            this.tbEndX.Size = new Size(75, 21);
            this.tbEndX.TabIndex = 44;
            this.tbStartY.Location = new Point(227, 59);
            this.tbStartY.Name = "textBox3";
            this.tbStartY.Size = new Size(75, 21);
            this.tbStartY.TabIndex = 45;
            this.insertVarStartX.Location = new Point(182, 60);
            this.insertVarStartX.Name = "insertVarName2";
            this.insertVarStartX.Size = new Size(16, 16);
            this.insertVarStartX.TabIndex = 46;
            this.insertVarEndY.Location = new Point(306, 100);
            this.insertVarEndY.Name = "insertVarName1";
            this.insertVarEndY.Size = new Size(16, 16);
            this.insertVarEndY.TabIndex = 47;
            this.insertVarStartY.Location = new Point(306, 61);
            this.insertVarStartY.Name = "insertVarName3";
            this.insertVarStartY.Size = new Size(16, 16);
            this.insertVarStartY.TabIndex = 48;
            this.insertVarEndX.Location = new Point(183, 98);
            this.insertVarEndX.Name = "insertVarName4";
            this.insertVarEndX.Size = new Size(16, 16);
            this.insertVarEndX.TabIndex = 49;
            this.lblFrameNote.AutoSize = true;
            this.lblFrameNote.ForeColor = Color.Green;
            this.lblFrameNote.Location = new Point(88, 208);
            this.lblFrameNote.Name = "AlwaysChecked";
            this.lblFrameNote.Size = new Size(353, 12);
            this.lblFrameNote.TabIndex = 41;
            this.lblFrameNote.Text = "Changing the iFrame must happen before slide starts showing (for now)";
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "SlideEditorControl";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize)this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Needs an earlier SetActivity call, or slide is null. Every field is copied back,
        /// including the XPath text when its checkbox is off.
        /// </summary>
        private void SaveSlide()
        {
            this.slide.FrameName = this.tbFrameName.Text;
            this.slide.Relative = this.chkRelative.Checked;
            this.slide.StartX = this.tbStartX.Text;
            this.slide.StartY = this.tbStartY.Text;
            this.slide.StartXPath = this.tbStartXPath.Text;
            this.slide.EndXPath = this.tbEndXPath.Text;
            this.slide.EndX = this.tbEndX.Text;
            this.slide.EndY = this.tbEndY.Text;
            this.slide.UseStartXPath = this.chkUseStartXPath.Checked;
            this.slide.UseEndXpath = this.chkUseEndXPath.Checked;
            this.slide.Name = this.tbActivityName.Text;
        }

        private Slide slide;

        /// <summary>
        /// Set by clicking an XPath box; null until then.
        /// </summary>
        private TextBox activeXPathTextBox;

        private IContainer components;

        private Label lblStart;
        private Label lblEnd;
        private Label lblEndX;
        private Label lblStartX;
        private Label lblEndY;
        private Label lblStartY;
        private CheckBox chkRelative;
        private Label lblFrameHint;
        private TextBox tbFrameName;
        private Label lblFrameName;
        private TextBox tbEndXPath;
        private TextBox tbStartXPath;
        private CheckBox chkUseEndXPath;
        private CheckBox chkUseStartXPath;
        private Label lblEndXPath;
        private Label lblStartXPath;
        private Label lblCoordinateHint;
        private TextBox tbStartY;
        private TextBox tbEndX;
        private TextBox tbEndY;
        private TextBox tbStartX;
        private InsertVarName insertVarEndX;
        private InsertVarName insertVarStartY;
        private InsertVarName insertVarEndY;
        private InsertVarName insertVarStartX;
        private Label lblFrameNote;
    }
}
