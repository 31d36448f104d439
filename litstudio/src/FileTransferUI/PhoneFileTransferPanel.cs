/*
 * Edits a FileTransferActivity. The constructor fills the phone-config dropdown, binds
 * variable-insert helpers to both path boxes and registers SaveFileTransferActivity as
 * SaveActivity. SetActivity copies the activity's fields into the controls, and saving writes the
 * trimmed control values back into that same object, so SetActivity must run first.
 */
using litphone;
using litsdk;
using System.Windows.Forms;
using System;

namespace FileTransferUI
{
    /// <summary>
    /// 文件传输设置界面
    /// </summary>
    internal partial class PhoneFileTransferPanel : ILitUI
    {
        /// <summary>
        /// Set by SetActivity and null until then, so saving earlier would throw.
        /// </summary>
        private FileTransferActivity entity = null;

        public PhoneFileTransferPanel()
        {
            InitializeComponent();
            PhoneLoad.SetComboBox(cbPhoneConfig);
            this.ivPCPath.ShowVarName(true, false, false, tbPCPath);
            this.ivPhonePath.ShowVarName(true, false, false, tbPhonePath);

            this.SaveActivity = SaveFileTransferActivity;
        }

        public override string ActivityType => "文件传输";

        public override void SetActivity(Activity act)
        {
            // An activity of another type casts to null and fails on the next line.
            this.entity = act as FileTransferActivity;
            this.tbActivityName.Text = this.entity.Name;

            this.cbPhoneConfig.Text = this.entity.PhoneConfigName;
            // A false Pc2Phone selects phone-to-PC, so one direction is always checked.
            if (this.entity.Pc2Phone)
                this.radPCToPhone.Checked = true;
            else
                this.radPhoneToPC.Checked = true;
            this.tbPCPath.Text = this.entity.PcPath;
            this.tbPhonePath.Text = this.entity.PhonePath;
        }

        private void SaveFileTransferActivity()
        {
            this.entity.PhoneConfigName = this.cbPhoneConfig.Text.Trim();
            this.entity.PcPath = this.tbPCPath.Text.Trim();
            this.entity.Pc2Phone = this.radPCToPhone.Checked;
            this.entity.PhonePath = this.tbPhonePath.Text.Trim();
            this.entity.Name = this.tbActivityName.Text.Trim();
        }

        private void lnkOpenPC_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (var dlg = new OpenFileDialog())
            {
                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    InsertVarName.InsertTextBox(tbPCPath, dlg.FileName);
                }
            }
        }

        /// <summary>
        /// Inserts the link's own displayed text into the PC path box.
        /// </summary>
        private void labExchange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(tbPCPath, labExchange.Text);
        }
    }
}
