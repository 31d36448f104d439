/*
 * Serves as the design-time editor for a send-mail activity. SetActivity copies the activity's
 * fields into the form controls, and the save routine, registered as the SaveActivity delegate,
 * writes the edited values back into that same activity object. SetActivity therefore has to run
 * before any save. The SMTP drop-down lists the mail configurations of the design activity
 * context. It is filled once at construction and refilled after the settings dialog only if the
 * configurations changed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using litsdk;
using Newtonsoft.Json;
using litmail;
using MailConfigurator;


namespace SendMailPlugin
{
    internal class SendMailActivityEditor : ILitUI
    {
        #region UI Form

        private System.ComponentModel.IContainer components;
        private Label label2;
        private Label label3;
        private InsertVarName ivnTo;
        private InsertVarName ivnSubject;
        private TextBox txtSubject;
        private TextBox txtTo;
        private SelectVarName svnAttachments;
        private Label lblTo;
        private Label lblAttachments;
        private InsertVarName ivnBody;
        private TextBox txtBody;
        private LinkLabel lnkConfig;
        private ComboBox cbxSMTP;
        private Label lblConfig;
        private Label lblReplyTo;
        private Label lblSender;
        private InsertVarName ivnReplyTo;
        private InsertVarName ivnSender;
        private TextBox txtReplyTo;
        private TextBox txtSender;
        private Label lblHint;

        #endregion


        public SendMailActivityEditor()
        {
            InitializeComponent();

            this.svnAttachments.ShowVarName(true, true, false, false);
            this.ivnBody.ShowVarName(true, false, true, this.txtBody);
            this.ivnTo.ShowVarName(true, false, true, this.txtTo);
            this.ivnSubject.ShowVarName(true, false, true, this.txtSubject);
            this.ivnReplyTo.ShowVarName(true, false, false, this.txtReplyTo);
            this.ivnSender.ShowVarName(true, false, false, this.txtSender);

            // The host invokes this delegate to commit the edits, so nothing is written back until
            // then.
            this.SaveActivity = new Action(Save_SendMailActivity);
            // The configurations are loaded before SetActivity runs because the drop-down uses
            // DropDownList style. Setting its Text only selects a name that is already among the
            // items.
            Load_SendMailConfigs();
        }


        #region IToolBoxPanelItem 成员

        public override string ActivityType => "SendMail";

        private SendMailActivity m_actSendMail = null;

        public override void SetActivity(Activity act)
        {
            // The cast yields null for any other activity type, and the reads that follow would
            // then throw.
            m_actSendMail = act as SendMailActivity;
            this.cbxSMTP.Text = m_actSendMail.ConfigName;
            this.txtTo.Text = m_actSendMail.MailTo;
            this.txtSubject.Text = m_actSendMail.Subject;
            this.txtBody.Text = m_actSendMail.Body;
            this.svnAttachments.VarName = m_actSendMail.AttachmentsVarName;
            this.txtReplyTo.Text = m_actSendMail.ReceiverNick;
            this.txtSender.Text = m_actSendMail.SenderNick;
            this.tbActivityName.Text = m_actSendMail.Name;
        }

        #endregion



        private void lnkConfig_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            ActivityContext ctx = API.GetDesignActivityContext();
            var configs = MailConfig.GetMailConfigs(ctx);
            // A JSON snapshot is taken because the dialog may edit the stored configurations.
            // Comparing serialized text detects changes without depending on object identity.
            var json = JsonConvert.SerializeObject(configs);
            using var form = new MailSettingsForm();
            form.ShowDialog();
            var newCfg = JsonConvert.SerializeObject(MailConfig.GetMailConfigs(ctx));
            // For example, if the dialog is closed without edits, both strings are identical and
            // the drop-down keeps its items and selection.
            if (json != newCfg)
            {
                Load_SendMailConfigs();
            }
        }

        private void Load_SendMailConfigs()
        {
            // Clearing drops the selection, so the chosen name is put back when it is still listed.
            string selected = cbxSMTP.Text;
            cbxSMTP.Items.Clear();
            ActivityContext ctx = API.GetDesignActivityContext();
            foreach (var item in MailConfig.GetMailConfigs(ctx))
            {
                cbxSMTP.Items.Add(item.Name);
            }
            cbxSMTP.Text = selected;
        }

        private void Save_SendMailActivity()
        {
            m_actSendMail.ConfigName = this.cbxSMTP.Text;
            m_actSendMail.MailTo = this.txtTo.Text.Trim();
            m_actSendMail.Subject = this.txtSubject.Text.Trim();
            m_actSendMail.Body = this.txtBody.Text.Trim();
            m_actSendMail.AttachmentsVarName = this.svnAttachments.VarName;
            m_actSendMail.ReceiverNick = this.txtReplyTo.Text.Trim();
            m_actSendMail.SenderNick = this.txtSender.Text.Trim();
            m_actSendMail.Name = this.tbActivityName.Text.Trim();
        }

        #region Dispose

        /// <summary>
        /// The designer container is disposed only when disposing explicitly, and the base class
        /// then releases the remaining controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblAttachments = new System.Windows.Forms.Label();
            this.svnAttachments = new litsdk.SelectVarName();
            this.lblTo = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.ivnSubject = new litsdk.InsertVarName();
            this.txtTo = new System.Windows.Forms.TextBox();
            this.ivnTo = new litsdk.InsertVarName();
            this.txtBody = new System.Windows.Forms.TextBox();
            this.ivnBody = new litsdk.InsertVarName();
            this.lnkConfig = new System.Windows.Forms.LinkLabel();
            this.cbxSMTP = new System.Windows.Forms.ComboBox();
            this.lblConfig = new System.Windows.Forms.Label();
            this.lblSender = new System.Windows.Forms.Label();
            this.lblReplyTo = new System.Windows.Forms.Label();
            this.txtSender = new System.Windows.Forms.TextBox();
            this.txtReplyTo = new System.Windows.Forms.TextBox();
            this.ivnSender = new litsdk.InsertVarName();
            this.ivnReplyTo = new litsdk.InsertVarName();
            this.lblHint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI
            // 
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.lblHint);
            this.scActivityUI.Panel1.Controls.Add(this.ivnReplyTo);
            this.scActivityUI.Panel1.Controls.Add(this.ivnSender);
            this.scActivityUI.Panel1.Controls.Add(this.txtReplyTo);
            this.scActivityUI.Panel1.Controls.Add(this.txtSender);
            this.scActivityUI.Panel1.Controls.Add(this.lblReplyTo);
            this.scActivityUI.Panel1.Controls.Add(this.lblSender);
            this.scActivityUI.Panel1.Controls.Add(this.lnkConfig);
            this.scActivityUI.Panel1.Controls.Add(this.cbxSMTP);
            this.scActivityUI.Panel1.Controls.Add(this.lblConfig);
            this.scActivityUI.Panel1.Controls.Add(this.ivnBody);
            this.scActivityUI.Panel1.Controls.Add(this.ivnTo);
            this.scActivityUI.Panel1.Controls.Add(this.ivnSubject);
            this.scActivityUI.Panel1.Controls.Add(this.txtBody);
            this.scActivityUI.Panel1.Controls.Add(this.txtTo);
            this.scActivityUI.Panel1.Controls.Add(this.txtSubject);
            this.scActivityUI.Panel1.Controls.Add(this.svnAttachments);
            this.scActivityUI.Panel1.Controls.Add(this.lblTo);
            this.scActivityUI.Panel1.Controls.Add(this.lblAttachments);
            this.scActivityUI.Panel1.Controls.Add(this.label3);
            this.scActivityUI.Panel1.Controls.Add(this.label2);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(34, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "邮件主题：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(34, 148);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "邮件内容：";
            // 
            // lblAttachments
            // 
            this.lblAttachments.AutoSize = true;
            this.lblAttachments.Location = new System.Drawing.Point(304, 47);
            this.lblAttachments.Name = "lblAttachments";
            this.lblAttachments.Size = new System.Drawing.Size(53, 12);
            this.lblAttachments.TabIndex = 0;
            this.lblAttachments.Text = "附件变量：";
            // 
            // svnAttachments
            // 
            this.svnAttachments.Location = new System.Drawing.Point(362, 43);
            this.svnAttachments.Name = "svnAttachments";
            this.svnAttachments.Size = new System.Drawing.Size(173, 23);
            this.svnAttachments.TabIndex = 2;
            this.svnAttachments.VarName = "";
            // 
            // lblTo
            // 
            this.lblTo.AutoSize = true;
            this.lblTo.Location = new System.Drawing.Point(22, 49);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(65, 12);
            this.lblTo.TabIndex = 0;
            this.lblTo.Text = "配置选项：";
            // 
            // txtSubject
            // 
            this.txtSubject.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtSubject.Location = new System.Drawing.Point(95, 109);
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(418, 21);
            this.txtSubject.TabIndex = 3;
            // 
            // ivnSubject
            // 
            this.ivnSubject.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ivnSubject.Location = new System.Drawing.Point(516, 110);
            this.ivnSubject.Name = "ivnSubject";
            this.ivnSubject.Size = new System.Drawing.Size(16, 16);
            this.ivnSubject.TabIndex = 4;
            // 
            // txtTo
            // 
            this.txtTo.Location = new System.Drawing.Point(95, 45);
            this.txtTo.Name = "txtTo";
            this.txtTo.Size = new System.Drawing.Size(149, 21);
            this.txtTo.TabIndex = 3;
            // 
            // ivnTo
            // 
            this.ivnTo.Location = new System.Drawing.Point(249, 45);
            this.ivnTo.Name = "ivnTo";
            this.ivnTo.Size = new System.Drawing.Size(16, 16);
            this.ivnTo.TabIndex = 4;
            // 
            // txtBody
            // 
            this.txtBody.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBody.Location = new System.Drawing.Point(95, 145);
            this.txtBody.Multiline = true;
            this.txtBody.Name = "txtBody";
            this.txtBody.Size = new System.Drawing.Size(418, 77);
            this.txtBody.TabIndex = 3;
            // 
            // ivnBody
            // 
            this.ivnBody.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ivnBody.Location = new System.Drawing.Point(515, 147);
            this.ivnBody.Name = "ivnBody";
            this.ivnBody.Size = new System.Drawing.Size(16, 16);
            this.ivnBody.TabIndex = 8;
            // 
            // lnkConfig
            // 
            this.lnkConfig.AutoSize = true;
            this.lnkConfig.Location = new System.Drawing.Point(247, 18);
            this.lnkConfig.Name = "lnkConfig";
            this.lnkConfig.Size = new System.Drawing.Size(29, 12);
            this.lnkConfig.TabIndex = 61;
            this.lnkConfig.TabStop = true;
            this.lnkConfig.Text = "配置";
            this.lnkConfig.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkConfig_LinkClicked);
            // 
            // cbxSMTP
            // 
            this.cbxSMTP.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSMTP.FormattingEnabled = true;
            this.cbxSMTP.Location = new System.Drawing.Point(95, 14);
            this.cbxSMTP.Name = "cbxSMTP";
            this.cbxSMTP.Size = new System.Drawing.Size(149, 20);
            this.cbxSMTP.TabIndex = 60;
            // 
            // lblConfig
            // 
            this.lblConfig.AutoSize = true;
            this.lblConfig.Location = new System.Drawing.Point(10, 17);
            this.lblConfig.Name = "lblConfig";
            this.lblConfig.Size = new System.Drawing.Size(77, 12);
            this.lblConfig.TabIndex = 59;
            this.lblConfig.Text = "选择配置：";
            // 
            // lblSender
            // 
            this.lblSender.AutoSize = true;
            this.lblSender.Location = new System.Drawing.Point(22, 80);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(65, 12);
            this.lblSender.TabIndex = 62;
            this.lblSender.Text = "发件人：";
            // 
            // lblReplyTo
            // 
            this.lblReplyTo.AutoSize = true;
            this.lblReplyTo.Location = new System.Drawing.Point(292, 78);
            this.lblReplyTo.Name = "lblReplyTo";
            this.lblReplyTo.Size = new System.Drawing.Size(65, 12);
            this.lblReplyTo.TabIndex = 63;
            this.lblReplyTo.Text = "收件人：";
            // 
            // txtSender
            // 
            this.txtSender.Location = new System.Drawing.Point(95, 77);
            this.txtSender.Name = "txtSender";
            this.txtSender.Size = new System.Drawing.Size(149, 21);
            this.txtSender.TabIndex = 64;
            // 
            // txtReplyTo
            // 
            this.txtReplyTo.Location = new System.Drawing.Point(362, 74);
            this.txtReplyTo.Name = "txtReplyTo";
            this.txtReplyTo.Size = new System.Drawing.Size(149, 21);
            this.txtReplyTo.TabIndex = 65;
            // 
            // ivnSender
            // 
            this.ivnSender.Location = new System.Drawing.Point(248, 79);
            this.ivnSender.Name = "ivnSender";
            this.ivnSender.Size = new System.Drawing.Size(16, 16);
            this.ivnSender.TabIndex = 66;
            // 
            // ivnReplyTo
            // 
            this.ivnReplyTo.Location = new System.Drawing.Point(514, 74);
            this.ivnReplyTo.Name = "ivnReplyTo";
            this.ivnReplyTo.Size = new System.Drawing.Size(16, 16);
            this.ivnReplyTo.TabIndex = 67;
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.ForeColor = System.Drawing.Color.Green;
            this.lblHint.Location = new System.Drawing.Point(294, 18);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(233, 12);
            this.lblHint.TabIndex = 68;
            this.lblHint.Text = "如果未显示，请检查是否有配置或SMTP地址";
            // 
            // SendMailActivityEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "9970_gui";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
