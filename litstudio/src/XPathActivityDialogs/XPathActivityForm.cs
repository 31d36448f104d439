/*
 * Edits one XPath automation step: the path text, frame name, path type, attribute, result
 * variable and wait time. SetActivity copies the step into the controls, and SaveXPathActivity,
 * handed to the base view as SaveActivity, writes them back into the same object. That object is
 * the shared xpath field, so SetActivity must run before a save. Paths picked elsewhere arrive
 * through the API.SetXPath callback and are marshalled onto the UI thread. Dispose unhooks that
 * callback.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using litcore.ictype;
using litcore.iecef;
using litsdk;

namespace XPathActivityDialogs
{
    partial class XPathActivityForm : IActivityView
    {
        /// <summary>
        /// The step being edited. It is held by reference, so a save changes the caller's object in
        /// place.
        /// </summary>
        private XPath xpath;

        private System.ComponentModel.IContainer components;
        private RadioButton rbWebXPath;
        private RadioButton rbUiaXPath;
        private SelectVarName svnResultVar;
        private Label lblResultVar;
        private ComboBox cbAttribute;
        private Label lblXPathType;
        private Label lblAttribute;
        private TextBox tbXPath;
        private Label lblXPath;
        private RadioButton rbSeleniumXPath;
        private NumericUpDown nudSleep;
        private Label lblMilliseconds;
        private Label lblSleep;
        private Label lblHint;
        private Label lblFrameHint;
        private TextBox tbFrameName;
        private Label lblFrameName;
        private Label lblTypeHint;
        private InsertVarName ivnXPath;

        public XPathActivityForm()
        {
            InitializeComponent();
            // Plain assignment replaces any handler already stored in API.SetXPath, so path picks
            // are delivered to this form.
            API.SetXPath = OnSetXPath;
            SaveActivity = SaveXPathActivity;
            
            svnResultVar.ShowVarName(true, true, true, false);
            // The path box is passed to the inserter as its target control.
            ivnXPath.ShowVarName(true, false, true, tbXPath);
        }

        /// <summary>
        /// Looks up control names and display texts in the string table by numeric id.
        /// </summary>
        private static string GetResourceString(int id)
        {
            return StringResources.StringTable.iJJv37ax8o(id);
        }

        private void OnSetXPath(string frameName, List<string> xpathLines)
        {
            // The callback can arrive after the form is closed; invoking on a disposed control
            // would throw.
            if (IsDisposed || Disposing)
                return;
            
            // The path can be set from another thread, so the fields are written on the UI thread.
            Invoke(new EventHandler((_, __) =>  {
                tbFrameName.Text = frameName;
                // The picked lines become one text joined with a separator from the string table.
                // A null list would throw inside the UI-thread call.
                tbXPath.Text = string.Join(GetResourceString(1436), xpathLines.ToArray());
            }));
        }

        public override void SetActivity(Activity activity)
        {
            // Assumes the step is an XPath; any other type leaves xpath null and the next line
            // throws.
            xpath = activity as XPath;
            tbActivityName.Text = xpath.Name;
            tbXPath.Text = xpath.XPathStr;
            svnResultVar.VarName = xpath.RWVarName;
            tbFrameName.Text = xpath.FrameName;
            // NumericUpDown throws ArgumentOutOfRangeException for a stored wait outside 0 to
            // 600000.
            nudSleep.Value = xpath.Sleep;
            // An unknown type leaves the buttons as they are.
            switch (xpath.XPathType)
            {
                case XPathType.UIAXPath:
                    rbUiaXPath.Checked = true;
                    break;
                case XPathType.SeleniumXPath:
                    rbSeleniumXPath.Checked = true;
                    break;
                case XPathType.WebXPath:
                    rbWebXPath.Checked = true;
                    break;
                default: break;
            }

            // An attribute not in the list is added first so the saved value still shows and stays
            // selectable when the step is loaded.
            if (!cbAttribute.Items.Contains(xpath.Attribute))
                cbAttribute.Items.Add(xpath.Attribute); 
            cbAttribute.Text = xpath.Attribute;
        }

        /// <summary>
        /// The three type buttons share this handler. A frame belongs to a web page, so the frame
        /// box is greyed out for a UIA (desktop) XPath.
        /// </summary>
        private void XPathType_CheckedChanged(object sender, EventArgs e)
        {
            // The handler runs for both the button being unchecked and the one being checked. The
            // result depends only on the UIA button, so the order of the two calls does not
            // matter.
            tbFrameName.Enabled = !rbUiaXPath.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Unhooks the path callback so later path picks do not reach this closed form.
            API.SetXPath -= OnSetXPath;
            base.Dispose(disposing);
        }

        /// <summary>
        /// The three type buttons share one container, so checking one unchecks the others. The
        /// wait box allows 0 to 600000 milliseconds, its minimum left at the control's default of
        /// 0.
        /// </summary>
        private void InitializeComponent()
        {
            tbXPath = new TextBox();
            lblXPath = new Label();
            lblAttribute = new Label();
            cbAttribute = new ComboBox();
            lblResultVar = new Label();
            svnResultVar = new SelectVarName();
            lblXPathType = new Label();
            rbUiaXPath = new RadioButton();
            rbWebXPath = new RadioButton();
            rbSeleniumXPath = new RadioButton();
            lblSleep = new Label();
            nudSleep = new NumericUpDown();
            lblMilliseconds = new Label();
            lblHint = new Label();
            lblFrameName = new Label();
            tbFrameName = new TextBox();
            lblFrameHint = new Label();
            lblTypeHint = new Label();
            ivnXPath = new InsertVarName();
            ((System.ComponentModel.ISupportInitialize)scActivityUI).BeginInit();
            scActivityUI.Panel1.SuspendLayout();
            scActivityUI.Panel2.SuspendLayout();
            scActivityUI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)nudSleep).BeginInit();
            SuspendLayout();

            scActivityUI.Panel1.Controls.Add(ivnXPath);
            scActivityUI.Panel1.Controls.Add(lblTypeHint);
            scActivityUI.Panel1.Controls.Add(lblFrameHint);
            scActivityUI.Panel1.Controls.Add(tbFrameName);
            scActivityUI.Panel1.Controls.Add(lblHint);
            scActivityUI.Panel1.Controls.Add(nudSleep);
            scActivityUI.Panel1.Controls.Add(rbSeleniumXPath);
            scActivityUI.Panel1.Controls.Add(rbWebXPath);
            scActivityUI.Panel1.Controls.Add(rbUiaXPath);
            scActivityUI.Panel1.Controls.Add(svnResultVar);
            scActivityUI.Panel1.Controls.Add(lblFrameName);
            scActivityUI.Panel1.Controls.Add(lblResultVar);
            scActivityUI.Panel1.Controls.Add(cbAttribute);
            scActivityUI.Panel1.Controls.Add(lblXPathType);
            scActivityUI.Panel1.Controls.Add(lblMilliseconds);
            scActivityUI.Panel1.Controls.Add(lblSleep);
            scActivityUI.Panel1.Controls.Add(lblAttribute);
            scActivityUI.Panel1.Controls.Add(tbXPath);
            scActivityUI.Panel1.Controls.Add(lblXPath);

            tbXPath.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            tbXPath.Location = new Point(80, 12);
            tbXPath.Multiline = true;
            tbXPath.Name = GetResourceString(29670);
            tbXPath.ScrollBars = ScrollBars.Both;
            tbXPath.Size = new Size(369, 51);
            tbXPath.TabIndex = 1;

            lblXPath.AutoSize = true;
            lblXPath.Location = new Point(19, 15);
            lblXPath.Name = GetResourceString(866);
            lblXPath.Size = new Size(53, 24);
            lblXPath.TabIndex = 0;
            lblXPath.Text = GetResourceString(31610);

            lblAttribute.AutoSize = true;
            lblAttribute.Location = new Point(18, 152);
            lblAttribute.Name = GetResourceString(32752);
            lblAttribute.Size = new Size(53, 12);
            lblAttribute.TabIndex = 3;
            lblAttribute.Text = GetResourceString(32506);

            cbAttribute.FormattingEnabled = true;
            cbAttribute.Location = new Point(80, 149);
            cbAttribute.Name = GetResourceString(32774);
            cbAttribute.Size = new Size(178, 20);
            cbAttribute.TabIndex = 4;

            lblResultVar.AutoSize = true;
            lblResultVar.Location = new Point(291, 153);
            lblResultVar.Name = GetResourceString(32800);
            lblResultVar.Size = new Size(53, 12);
            lblResultVar.TabIndex = 5;
            lblResultVar.Text = GetResourceString(32518);

            svnResultVar.Location = new Point(355, 149);
            svnResultVar.Name = GetResourceString(32820);
            svnResultVar.Size = new Size(188, 23);
            svnResultVar.TabIndex = 6;
            svnResultVar.VarName = "";

            lblXPathType.AutoSize = true;
            lblXPathType.Location = new Point(20, 115);
            lblXPathType.Name = GetResourceString(1608);
            lblXPathType.Size = new Size(53, 12);
            lblXPathType.TabIndex = 3;
            lblXPathType.Text = GetResourceString(32846);

            rbUiaXPath.AutoSize = true;
            rbUiaXPath.Location = new Point(80, 114);
            rbUiaXPath.Name = GetResourceString(32858);
            rbUiaXPath.Size = new Size(47, 16);
            rbUiaXPath.TabIndex = 7;
            rbUiaXPath.TabStop = true;
            rbUiaXPath.Text = GetResourceString(32872);
            rbUiaXPath.UseVisualStyleBackColor = true;
            rbUiaXPath.CheckedChanged += new EventHandler(XPathType_CheckedChanged);

            rbWebXPath.AutoSize = true;
            rbWebXPath.Location = new Point(141, 115);
            rbWebXPath.Name = GetResourceString(32880);
            rbWebXPath.Size = new Size(47, 16);
            rbWebXPath.TabIndex = 7;
            rbWebXPath.TabStop = true;
            rbWebXPath.Text = GetResourceString(32894);
            rbWebXPath.UseVisualStyleBackColor = true;
            rbWebXPath.CheckedChanged += new EventHandler(XPathType_CheckedChanged);

            rbSeleniumXPath.AutoSize = true;
            rbSeleniumXPath.Location = new Point(206, 115);
            rbSeleniumXPath.Name = GetResourceString(32902);
            rbSeleniumXPath.Size = new Size(47, 16);
            rbSeleniumXPath.TabIndex = 7;
            rbSeleniumXPath.TabStop = true;
            rbSeleniumXPath.Text = GetResourceString(32920);
            rbSeleniumXPath.UseVisualStyleBackColor = true;
            rbSeleniumXPath.CheckedChanged += new EventHandler(XPathType_CheckedChanged);

            lblSleep.AutoSize = true;
            lblSleep.Location = new Point(21, 190);
            lblSleep.Name = GetResourceString(7176);
            lblSleep.Size = new Size(53, 12);
            lblSleep.TabIndex = 3;
            lblSleep.Text = GetResourceString(32928);

            nudSleep.Location = new Point(80, 186);
            nudSleep.Maximum = new decimal(new int[] { 600000, 0, 0, 0 });
            nudSleep.Name = GetResourceString(32940);
            nudSleep.Size = new Size(79, 21);
            nudSleep.TabIndex = 8;

            lblMilliseconds.AutoSize = true;
            lblMilliseconds.Location = new Point(166, 191);
            lblMilliseconds.Name = GetResourceString(7226);
            lblMilliseconds.Size = new Size(29, 12);
            lblMilliseconds.TabIndex = 3;
            lblMilliseconds.Text = GetResourceString(31838);

            lblHint.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            lblHint.ForeColor = Color.Green;
            lblHint.Location = new Point(473, 15);
            lblHint.Name = GetResourceString(29730);
            lblHint.Size = new Size(89, 48);
            lblHint.TabIndex = 15;
            lblHint.Text = GetResourceString(31642);

            lblFrameName.AutoSize = true;
            lblFrameName.Location = new Point(12, 81);
            lblFrameName.Name = GetResourceString(894);
            lblFrameName.Size = new Size(59, 12);
            lblFrameName.TabIndex = 5;
            lblFrameName.Text = GetResourceString(29824);

            tbFrameName.Location = new Point(80, 77);
            tbFrameName.Name = GetResourceString(29842);
            tbFrameName.Size = new Size(277, 21);
            tbFrameName.TabIndex = 16;

            lblFrameHint.AutoSize = true;
            lblFrameHint.ForeColor = Color.Green;
            lblFrameHint.Location = new Point(363, 81);
            lblFrameHint.Name = GetResourceString(850);
            lblFrameHint.Size = new Size(197, 12);
            lblFrameHint.TabIndex = 17;
            lblFrameHint.Text = GetResourceString(29788);

            lblTypeHint.AutoSize = true;
            lblTypeHint.ForeColor = Color.Green;
            lblTypeHint.Location = new Point(274, 117);
            lblTypeHint.Name = GetResourceString(296);
            lblTypeHint.Size = new Size(185, 12);
            lblTypeHint.TabIndex = 18;
            lblTypeHint.Text = GetResourceString(32960);

            ivnXPath.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            ivnXPath.Location = new Point(453, 15);
            ivnXPath.Name = GetResourceString(29868);
            ivnXPath.Size = new Size(16, 16);
            ivnXPath.TabIndex = 19;

            AutoScaleDimensions = new SizeF(6f, 12f);
            AutoScaleMode = AutoScaleMode.Font;
            Name = GetResourceString(32996);
            scActivityUI.Panel1.ResumeLayout(false);
            scActivityUI.Panel1.PerformLayout();
            scActivityUI.Panel2.ResumeLayout(false);
            scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)scActivityUI).EndInit();
            scActivityUI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)nudSleep).EndInit();
            ResumeLayout(false);
        }
        
        /// <summary>
        /// Uses the xpath field set by SetActivity; it is null if no step was loaded.
        /// </summary>
        private void SaveXPathActivity()
        {
            // Path and frame are saved trimmed; the attribute and name are saved as typed.
            xpath.XPathStr = tbXPath.Text.Trim();
            xpath.RWVarName = svnResultVar.VarName;
            xpath.FrameName = tbFrameName.Text.Trim();
            // The wait is whole milliseconds from 0 to 600000, so the cast loses nothing.
            xpath.Sleep = (int)nudSleep.Value;
            xpath.Attribute = cbAttribute.Text;
            // The step name comes from the base view's name box.
            xpath.Name = tbActivityName.Text;

            // If no type button is checked, the step keeps its previous type.
            if (rbSeleniumXPath.Checked)
                xpath.XPathType = XPathType.SeleniumXPath;
            else if (rbUiaXPath.Checked)
                xpath.XPathType = XPathType.UIAXPath;
            else if (rbWebXPath.Checked)
                xpath.XPathType = XPathType.WebXPath;
        }
    }
}
