/*
 * Edits a SwitchTab activity through a WinForms panel. SetActivity copies the activity's target
 * type, tab name, three option flags and name into radio buttons, a text box and check boxes, and
 * SaveChanges writes them back. Between those calls, handlers keep the options consistent: the
 * chosen target decides which of Regex, Last Tab and Default Tab are visible, and checking Default
 * Tab or Last Tab clears the others. SetActivity must run before SaveChanges, because both use the
 * activity it stores.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using litsdk;

using litcore.iecef;

namespace SwitchTabUI
{
    internal class SwitchTabEditor : IActivityView
    {
        /// <summary>
        /// Set by SetActivity; SaveChanges writes every edited value back into this same object.
        /// </summary>
        private SwitchTab activity;

        public SwitchTabEditor() : base()
        {
            InitializeComponent();
            // Whatever invokes SaveActivity gets SaveChanges, which copies the control values into
            // the activity.
            SaveActivity = SaveChanges;
        }

        public override void SetActivity(Activity source)
        {
            activity = source as SwitchTab;

            // A type with no matching case leaves every radio button as it was.
            switch (activity.SwitchTabType)
            {
                case litcore.ictype.SwitchTabType.WEB_BROWSER:
                    rbBrowser.Checked = true;
                    break;
                case litcore.ictype.SwitchTabType.NEW_WINDOW:
                    rbNewWindow.Checked = true;
                    break;
                case litcore.ictype.SwitchTabType.IFRAME:
                    rbFrame.Checked = true;
                    break;
                case litcore.ictype.SwitchTabType.MAIN_WINDOW:
                    rbTab.Checked = true;
                    break;
            }

            tbTabName.Text = activity.TabName;
            cbLastTab.Checked = activity.LastTab;
            chDefaultTab.Checked = activity.DefaultTab;
            cbUseRegex.Checked = activity.UseRegex;

            tbActivityName.Text = activity.Name;
        }

        /// <summary>
        /// Wired to CheckedChanged of all four radio buttons, so it runs for the button losing the
        /// check as well as the one gaining it. It reads only the current state, so both runs give
        /// the same result.
        /// </summary>
        private void ClickRadioButtonTab(object sender, EventArgs e)
        {
            // Regex and Last Tab apply to every target except the main-window tab; Default Tab is
            // also hidden for a new window.
            cbUseRegex.Visible = cbLastTab.Visible = !rbTab.Checked;
            // Example: iFrame shows all three boxes; new window shows Regex and Last Tab only;
            // main-window tab shows none.
            chDefaultTab.Visible = !rbTab.Checked && !rbNewWindow.Checked;

            if (rbNewWindow.Checked)
            {
                // Hiding the box is not enough, because a hidden checked value would still be
                // saved.
                chDefaultTab.Checked = false;
            }
        }

        private void chDefaultTab_CheckedChanged(object sender, EventArgs e)
        {
            if (chDefaultTab.Checked)
            {
                if (rbNewWindow.Checked)
                {
                    // Detach the handler so that unchecking here does not re-enter this method; it
                    // is reattached right after, so a new-window target can never keep Default Tab
                    // checked.
                    chDefaultTab.CheckedChanged -= chDefaultTab_CheckedChanged;
                    chDefaultTab.Checked = false;
                    chDefaultTab.CheckedChanged += new System.EventHandler(this.chDefaultTab_CheckedChanged);
                }

                // Checked again because the block above may have just cleared it; only a Default
                // Tab that survives turns off Last Tab and Regex.
                if (chDefaultTab.Checked)
                {
                    // Default Tab excludes Last Tab and Regex. Clearing Last Tab here does not
                    // bounce back, since its handler acts only when it becomes checked.
                    cbLastTab.Checked = cbUseRegex.Checked = false;
                }
            }
        }

        private void cbLastTab_CheckedChanged(object sender, EventArgs e)
        {
            if (cbLastTab.Checked)
            {
                // Last Tab excludes Default Tab and Regex; Regex itself has no handler, so
                // checking it later clears neither option.
                chDefaultTab.Checked = cbUseRegex.Checked = false;
            }
        }

        private void SaveChanges()
        {
            // If no radio button is checked, the stored type stays unchanged.
            if (rbTab.Checked)
                activity.SwitchTabType = litcore.ictype.SwitchTabType.MAIN_WINDOW;
            else if (rbBrowser.Checked)
                activity.SwitchTabType = litcore.ictype.SwitchTabType.WEB_BROWSER;
            else if (rbNewWindow.Checked)
                activity.SwitchTabType = litcore.ictype.SwitchTabType.NEW_WINDOW;
            else if (rbFrame.Checked)
                activity.SwitchTabType = litcore.ictype.SwitchTabType.IFRAME;

            // The name is trimmed, so a name of only spaces is saved as empty.
            activity.TabName = tbTabName.Text.Trim();
            // Flags are saved whether or not their boxes are visible. After switching to the
            // main-window tab, a Last Tab checked earlier is still stored as true.
            activity.LastTab = cbLastTab.Checked;
            activity.UseRegex = cbUseRegex.Checked;
            activity.DefaultTab = chDefaultTab.Checked;

            // Trimmed the same way as the tab name.
            activity.Name = tbActivityName.Text.Trim();
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rbTab;
        private System.Windows.Forms.Label lbl_ActivityName;
        private System.Windows.Forms.RadioButton rbFrame;
        private System.Windows.Forms.RadioButton rbNewWindow;
        private System.Windows.Forms.RadioButton rbBrowser;
        private System.Windows.Forms.TextBox tbTabName;
        private System.Windows.Forms.Label lbl_TabIndex;
        private System.Windows.Forms.CheckBox cbUseRegex;
        private System.Windows.Forms.CheckBox cbLastTab;
        private System.Windows.Forms.Label lblDefaultTab;
        private System.Windows.Forms.CheckBox chDefaultTab;

        /// <summary>
        /// Adds the controls to the base's scActivityUI.Panel1. The three option boxes start hidden
        /// and only appear once a radio button's CheckedChanged runs ClickRadioButtonTab.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblDefaultTab = new System.Windows.Forms.Label();
            this.rbTab = new System.Windows.Forms.RadioButton();
            this.rbBrowser = new System.Windows.Forms.RadioButton();
            this.rbNewWindow = new System.Windows.Forms.RadioButton();
            this.rbFrame = new System.Windows.Forms.RadioButton();
            this.lbl_ActivityName = new System.Windows.Forms.Label();
            this.tbTabName = new System.Windows.Forms.TextBox();
            this.lbl_TabIndex = new System.Windows.Forms.Label();
            this.cbUseRegex = new System.Windows.Forms.CheckBox();
            this.cbLastTab = new System.Windows.Forms.CheckBox();
            this.chDefaultTab = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.cbUseRegex);
            this.scActivityUI.Panel1.Controls.Add(this.chDefaultTab);
            this.scActivityUI.Panel1.Controls.Add(this.cbLastTab);
            this.scActivityUI.Panel1.Controls.Add(this.lblDefaultTab);
            this.scActivityUI.Panel1.Controls.Add(this.tbTabName);
            this.scActivityUI.Panel1.Controls.Add(this.lbl_TabIndex);
            this.scActivityUI.Panel1.Controls.Add(this.lbl_ActivityName);
            this.scActivityUI.Panel1.Controls.Add(this.rbFrame);
            this.scActivityUI.Panel1.Controls.Add(this.rbNewWindow);
            this.scActivityUI.Panel1.Controls.Add(this.rbBrowser);
            this.scActivityUI.Panel1.Controls.Add(this.rbTab);
            // 
            // lblDefaultTab
            // 
            this.lblDefaultTab.AutoSize = true;
            this.lblDefaultTab.ForeColor = System.Drawing.Color.Green;
            this.lblDefaultTab.Location = new System.Drawing.Point(91, 145);
            this.lblDefaultTab.Name = "lblDefaultTab";
            this.lblDefaultTab.Size = new System.Drawing.Size(413, 48);
            this.lblDefaultTab.TabIndex = 4;
            this.lblDefaultTab.Text = "Default (Fall Through) Tab is the tab which will get selected by default if\nno ot" +
    "her tabs match target window title.";
            // 
            // rbTab
            // 
            this.rbTab.AutoSize = true;
            this.rbTab.Location = new System.Drawing.Point(93, 22);
            this.rbTab.Name = "rbTab";
            this.rbTab.Size = new System.Drawing.Size(83, 16);
            this.rbTab.TabIndex = 0;
            this.rbTab.TabStop = true;
            this.rbTab.Text = "Switch tab";
            this.rbTab.UseVisualStyleBackColor = true;
            this.rbTab.CheckedChanged += new System.EventHandler(this.ClickRadioButtonTab);
            // 
            // rbBrowser
            // 
            this.rbBrowser.AutoSize = true;
            this.rbBrowser.Location = new System.Drawing.Point(182, 22);
            this.rbBrowser.Name = "rbBrowser";
            this.rbBrowser.Size = new System.Drawing.Size(83, 16);
            this.rbBrowser.TabIndex = 0;
            this.rbBrowser.TabStop = true;
            this.rbBrowser.Text = "In-browser";
            this.rbBrowser.UseVisualStyleBackColor = true;
            this.rbBrowser.CheckedChanged += new System.EventHandler(this.ClickRadioButtonTab);
            // 
            // rbNewWindow
            // 
            this.rbNewWindow.AutoSize = true;
            this.rbNewWindow.Location = new System.Drawing.Point(271, 22);
            this.rbNewWindow.Name = "rbNewWindow";
            this.rbNewWindow.Size = new System.Drawing.Size(83, 16);
            this.rbNewWindow.TabIndex = 0;
            this.rbNewWindow.TabStop = true;
            this.rbNewWindow.Text = "New Wind";
            this.rbNewWindow.UseVisualStyleBackColor = true;
            this.rbNewWindow.CheckedChanged += new System.EventHandler(this.ClickRadioButtonTab);
            // 
            // rbFrame
            // 
            this.rbFrame.AutoSize = true;
            this.rbFrame.Location = new System.Drawing.Point(360, 22);
            this.rbFrame.Name = "rbFrame";
            this.rbFrame.Size = new System.Drawing.Size(107, 16);
            this.rbFrame.TabIndex = 0;
            this.rbFrame.TabStop = true;
            this.rbFrame.Text = "iFrame Context";
            this.rbFrame.UseVisualStyleBackColor = true;
            this.rbFrame.CheckedChanged += new System.EventHandler(this.ClickRadioButtonTab);
            // 
            // tbTabName
            // 
            this.tbTabName.Location = new System.Drawing.Point(93, 61);
            this.tbTabName.Name = "tiTabIndex";
            this.tbTabName.Size = new System.Drawing.Size(261, 21);
            this.tbTabName.TabIndex = 2;
            // 
            // lbl_TabIndex
            // 
            this.lbl_TabIndex.AutoSize = true;
            this.lbl_TabIndex.Location = new System.Drawing.Point(19, 65);
            this.lbl_TabIndex.Name = "lbl_TabIndex";
            this.lbl_TabIndex.Size = new System.Drawing.Size(65, 12);
            this.lbl_TabIndex.TabIndex = 1;
            this.lbl_TabIndex.Text = "Tab / Frame";
            // 
            // cbUseRegex
            // 
            this.cbUseRegex.AutoSize = true;
            this.cbUseRegex.Location = new System.Drawing.Point(360, 64);
            this.cbUseRegex.Name = "cbUseRegex";
            this.cbUseRegex.Size = new System.Drawing.Size(108, 16);
            this.cbUseRegex.TabIndex = 5;
            this.cbUseRegex.Text = "Use as Regular Exp";
            this.cbUseRegex.UseVisualStyleBackColor = true;
            this.cbUseRegex.Visible = false;
            // 
            // lbl_ActivityName
            // 
            this.lbl_ActivityName.AutoSize = true;
            this.lbl_ActivityName.Location = new System.Drawing.Point(31, 24);
            this.lbl_ActivityName.Name = "lbl_ActivityName";
            this.lbl_ActivityName.Size = new System.Drawing.Size(53, 12);
            this.lbl_ActivityName.TabIndex = 1;
            this.lbl_ActivityName.Text = "Activity :";
            // 
            // chDefaultTab
            // 
            this.chDefaultTab.AutoSize = true;
            this.chDefaultTab.Location = new System.Drawing.Point(93, 102);
            this.chDefaultTab.Name = "chDefaultTab";
            this.chDefaultTab.Size = new System.Drawing.Size(84, 16);
            this.chDefaultTab.TabIndex = 5;
            this.chDefaultTab.Text = "Default Tab";
            this.chDefaultTab.UseVisualStyleBackColor = true;
            this.chDefaultTab.Visible = false;
            this.chDefaultTab.CheckedChanged += new System.EventHandler(this.chDefaultTab_CheckedChanged);
            // 
            // cbLastTab
            // 
            this.cbLastTab.AutoSize = true;
            this.cbLastTab.Location = new System.Drawing.Point(183, 102);
            this.cbLastTab.Name = "cbUseRegEx";
            this.cbLastTab.Size = new System.Drawing.Size(120, 16);
            this.cbLastTab.TabIndex = 5;
            this.cbLastTab.Text = "Last tab opened";
            this.cbLastTab.UseVisualStyleBackColor = true;
            this.cbLastTab.Visible = false;
            this.cbLastTab.CheckedChanged += new System.EventHandler(this.cbLastTab_CheckedChanged);
            // 
            // SwitchTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SwitchTab";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
