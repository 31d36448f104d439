/*
 * A Windows Forms panel for editing a sniffer activity. SetActivity copies the activity's URLs,
 * encoding, regex flag, data-is-file flag and data variable name into the controls. The
 * SaveActivity delegate set in the constructor copies them back. Checking the data-is-file box
 * hides the encoding choice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace SnifferActivityUI
{
    internal class SnifferActivityPanel : litsdk.IActivityView
    {
        private litcore.iecef.Sniffer _activity;
        private System.ComponentModel.IContainer components;
        private litsdk.SelectVarName svName;
        private CheckBox cbUseRegex;
        private TextBox tbUrls;
        private Label lblUrls;
        private Label lblDataVar;
        private Label lbHint;
        private Label lblEncoding;
        private ComboBox cbEncodings;
        private CheckBox cbDataIsFile;
        private litsdk.InsertVarName ivUrls;

        public SnifferActivityPanel()
        {
            Support.StaticHelpers.Initialize();
            InitializeComponent();


            // The combo box uses DropDownList style, so only these four encoding names can be
            // picked.
            string[] encodings = new string[] { "GB2312", "UTF-8", "GBK", "Unicode" };
            foreach (string encoding in encodings)
            {
                cbEncodings.Items.Add(encoding);
            }

            // The delegate reads the controls only when it is invoked and writes into _activity,
            // so SetActivity must have run before it is called.
            this.SaveActivity = () => {
                _activity.Name = tbActivityName.Text;
                _activity.Urls = tbUrls.Text;
                _activity.Encoding = cbEncodings.Text;
                _activity.DataIsFile = cbDataIsFile.Checked;
                _activity.UseRegex = cbUseRegex.Checked;
                _activity.DataVarName = this.svName.VarName;
            };

            this.svName.ShowVarName(false, false, false, true);
            // Binds the variable inserter to tbUrls so that chosen variable names go into the URL
            // box.
            this.ivUrls.ShowVarName(true, false, false, this.tbUrls);
        }

        override public void SetActivity(litsdk.Activity activity)
        {
            // The same object is kept so that SaveActivity later writes back into the activity
            // that was loaded.
            _activity = activity as litcore.iecef.Sniffer;
            tbActivityName.Text = _activity.Name;
            tbUrls.Text = _activity.Urls;
            cbEncodings.Text = _activity.Encoding;
            // Setting Checked raises CheckedChanged only when the value changes, which updates the
            // encoding controls' visibility to match the loaded flag.
            cbDataIsFile.Checked = _activity.DataIsFile;
            cbUseRegex.Checked = _activity.UseRegex;
            svName.VarName = _activity.DataVarName;
        }

        private void cbDataIsFile_CheckedChanged(object sender, EventArgs e)
        {
            cbEncodings.Visible = !cbDataIsFile.Checked;
            lblEncoding.Visible = !cbDataIsFile.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Returns the control name or caption stored under the given id in the string table.
        /// </summary>
        private static string GetLocalizedText(int id)
        {
            return StringResources.StringTable.iJJv37ax8o(id);
        }

        /// <summary>
        /// Adds the controls to the inherited scActivityUI.Panel1. The Suspend and Resume layout
        /// calls make the layout happen once.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUrls = new Label();
            this.tbUrls = new TextBox();
            this.cbUseRegex = new CheckBox();
            this.lblDataVar = new Label();
            this.svName = new litsdk.SelectVarName();
            this.lbHint = new Label();
            this.cbDataIsFile = new CheckBox();
            this.lblEncoding = new Label();
            this.cbEncodings = new ComboBox();
            this.ivUrls = new litsdk.InsertVarName();
            ((System.ComponentModel.ISupportInitialize)this.scActivityUI).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.ivUrls);
            this.scActivityUI.Panel1.Controls.Add(this.lblEncoding);
            this.scActivityUI.Panel1.Controls.Add(this.cbDataIsFile);
            this.scActivityUI.Panel1.Controls.Add(this.cbEncodings);
            this.scActivityUI.Panel1.Controls.Add(this.svName);
            this.scActivityUI.Panel1.Controls.Add(this.cbUseRegex);
            this.scActivityUI.Panel1.Controls.Add(this.tbUrls);
            this.scActivityUI.Panel1.Controls.Add(this.lblUrls);
            this.scActivityUI.Panel1.Controls.Add(this.lbHint);
            this.scActivityUI.Panel1.Controls.Add(this.lblDataVar);
            // 
            // lblUrls
            // 
            this.lblUrls.AutoSize = true;
            this.lblUrls.Location = new Point(18, 17);
            this.lblUrls.Name = GetLocalizedText(30064);
            this.lblUrls.Size = new Size(53, 24);
            this.lblUrls.TabIndex = 0;
            this.lblUrls.Text = GetLocalizedText(30080);
            // 
            // tbUrls
            // 
            this.tbUrls.Location = new Point(79, 17);
            this.tbUrls.Multiline = true;
            this.tbUrls.Name = GetLocalizedText(30108);
            this.tbUrls.Size = new Size(380, 83);
            this.tbUrls.TabIndex = 2;
            // 
            // cbUseRegex
            // 
            this.cbUseRegex.AutoSize = true;
            this.cbUseRegex.Location = new Point(479, 84);
            this.cbUseRegex.Name = GetLocalizedText(30124);
            this.cbUseRegex.Size = new Size(72, 16);
            this.cbUseRegex.TabIndex = 3;
            this.cbUseRegex.Text = GetLocalizedText(30148);
            this.cbUseRegex.UseVisualStyleBackColor = true;
            // 
            // lblDataVar
            // 
            this.lblDataVar.AutoSize = true;
            this.lblDataVar.Location = new Point(18, 125);
            this.lblDataVar.Name = GetLocalizedText(30160);
            this.lblDataVar.Size = new Size(53, 12);
            this.lblDataVar.TabIndex = 0;
            this.lblDataVar.Text = GetLocalizedText(6892);
            // 
            // svName
            // 
            this.svName.Location = new Point(79, 121);
            this.svName.Name = GetLocalizedText(30182);
            this.svName.Size = new Size(146, 23);
            this.svName.TabIndex = 4;
            this.svName.VarName = "";
            // 
            // lbHint
            // 
            this.lbHint.ForeColor = Color.Green;
            this.lbHint.Location = new Point(331, 121);
            this.lbHint.Name = GetLocalizedText(850);
            this.lbHint.Size = new Size(240, 71);
            this.lbHint.TabIndex = 0;
            this.lbHint.Text = GetLocalizedText(30212);
            // 
            // cbDataIsFile
            // 
            this.cbDataIsFile.AutoSize = true;
            this.cbDataIsFile.Location = new Point(237, 125);
            this.cbDataIsFile.Name = GetLocalizedText(30390);
            this.cbDataIsFile.Size = new Size(84, 16);
            this.cbDataIsFile.TabIndex = 8;
            this.cbDataIsFile.Text = GetLocalizedText(30418);
            this.cbDataIsFile.UseVisualStyleBackColor = true;
            this.cbDataIsFile.CheckedChanged += new EventHandler(this.cbDataIsFile_CheckedChanged);
            // 
            // lblEncoding
            // 
            this.lblEncoding.AutoSize = true;
            this.lblEncoding.Location = new Point(18, 163);
            this.lblEncoding.Name = GetLocalizedText(30432);
            this.lblEncoding.Size = new Size(53, 12);
            this.lblEncoding.TabIndex = 6;
            this.lblEncoding.Text = GetLocalizedText(19680);
            // 
            // cbEncodings
            // 
            this.cbEncodings.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEncodings.FormattingEnabled = true;
            this.cbEncodings.Location = new Point(79, 159);
            this.cbEncodings.Name = GetLocalizedText(3568);
            this.cbEncodings.Size = new Size(117, 20);
            this.cbEncodings.TabIndex = 7;
            // 
            // ivUrls
            // 
            this.ivUrls.Location = new Point(479, 17);
            this.ivUrls.Name = GetLocalizedText(30456);
            this.ivUrls.Size = new Size(16, 16);
            this.ivUrls.TabIndex = 9;
            // 
            // SnifferActivityPanel
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = GetLocalizedText(30472);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
