namespace MailActivityUi
{
    partial class ReceiveMailActivityEditor
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.insertSenderVar = new litsdk.InsertVarName();
            this.tbSenderContains = new System.Windows.Forms.TextBox();
            this.svAttachments = new litsdk.SelectVarName();
            this.svBody = new litsdk.SelectVarName();
            this.lblLaterThan = new System.Windows.Forms.Label();
            this.lblSenderContains = new System.Windows.Forms.Label();
            this.lblAttachments = new System.Windows.Forms.Label();
            this.lblBody = new System.Windows.Forms.Label();
            this.lblSubjectContains = new System.Windows.Forms.Label();
            this.svSender = new litsdk.SelectVarName();
            this.svSubject = new litsdk.SelectVarName();
            this.lblSender = new System.Windows.Forms.Label();
            this.lblSubject = new System.Windows.Forms.Label();
            this.insertLaterThanVar = new litsdk.InsertVarName();
            this.tbLaterThan = new System.Windows.Forms.TextBox();
            this.insertBodyVar = new litsdk.InsertVarName();
            this.insertSubjectVar = new litsdk.InsertVarName();
            this.tbSubjectContains = new System.Windows.Forms.TextBox();
            this.tbBodyContains = new System.Windows.Forms.TextBox();
            this.lblBodyContains = new System.Windows.Forms.Label();
            this.cbConfigName = new System.Windows.Forms.ComboBox();
            this.lblConfig = new System.Windows.Forms.Label();
            this.llMore = new System.Windows.Forms.LinkLabel();
            this.lblWildcardHint = new System.Windows.Forms.Label();
            this.svAllMail = new litsdk.SelectVarName();
            this.lblAllMail = new System.Windows.Forms.Label();
            this.cbSaveAllMail = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(scActivityUI)).BeginInit();
            scActivityUI.Panel1.SuspendLayout();
            scActivityUI.Panel2.SuspendLayout();
            scActivityUI.SuspendLayout();
            this.SuspendLayout();
            //
            // scActivityUI.Panel1
            //
            this.scActivityUI.Panel1.Controls.Add(this.cbSaveAllMail);
            this.scActivityUI.Panel1.Controls.Add(this.lblWildcardHint);
            this.scActivityUI.Panel1.Controls.Add(this.svAllMail);
            this.scActivityUI.Panel1.Controls.Add(this.lblAllMail);
            this.scActivityUI.Panel1.Controls.Add(this.llMore);
            this.scActivityUI.Panel1.Controls.Add(this.cbConfigName);
            this.scActivityUI.Panel1.Controls.Add(this.lblConfig);
            this.scActivityUI.Panel1.Controls.Add(this.svSender);
            this.scActivityUI.Panel1.Controls.Add(this.svSubject);
            this.scActivityUI.Panel1.Controls.Add(this.lblSender);
            this.scActivityUI.Panel1.Controls.Add(this.lblSubject);
            this.scActivityUI.Panel1.Controls.Add(this.insertLaterThanVar);
            this.scActivityUI.Panel1.Controls.Add(this.tbLaterThan);
            this.scActivityUI.Panel1.Controls.Add(this.insertBodyVar);
            this.scActivityUI.Panel1.Controls.Add(this.insertSubjectVar);
            this.scActivityUI.Panel1.Controls.Add(this.tbSubjectContains);
            this.scActivityUI.Panel1.Controls.Add(this.insertSenderVar);
            this.scActivityUI.Panel1.Controls.Add(this.tbBodyContains);
            this.scActivityUI.Panel1.Controls.Add(this.tbSenderContains);
            this.scActivityUI.Panel1.Controls.Add(this.svAttachments);
            this.scActivityUI.Panel1.Controls.Add(this.svBody);
            this.scActivityUI.Panel1.Controls.Add(this.lblBodyContains);
            this.scActivityUI.Panel1.Controls.Add(this.lblLaterThan);
            this.scActivityUI.Panel1.Controls.Add(this.lblSenderContains);
            this.scActivityUI.Panel1.Controls.Add(this.lblAttachments);
            this.scActivityUI.Panel1.Controls.Add(this.lblBody);
            this.scActivityUI.Panel1.Controls.Add(this.lblSubjectContains);
            //
            // insertSenderVar
            //
            this.insertSenderVar.Location = new System.Drawing.Point(529, 52);
            this.insertSenderVar.Name = "insertSenderVar";
            this.insertSenderVar.Size = new System.Drawing.Size(16, 16);
            this.insertSenderVar.TabIndex = 27;
            //
            // tbSenderContains
            //
            this.tbSenderContains.Location = new System.Drawing.Point(389, 51);
            this.tbSenderContains.Name = "tbSenderContains";
            this.tbSenderContains.Size = new System.Drawing.Size(134, 21);
            this.tbSenderContains.TabIndex = 23;
            //
            // svAttachments
            //
            this.svAttachments.Location = new System.Drawing.Point(391, 159);
            this.svAttachments.Name = "svAttachments";
            this.svAttachments.Size = new System.Drawing.Size(160, 23);
            this.svAttachments.TabIndex = 18;
            this.svAttachments.VarName = "";
            this.svAttachments.Visible = false;
            //
            // svBody
            //
            this.svBody.Location = new System.Drawing.Point(108, 159);
            this.svBody.Name = "svBody";
            this.svBody.Size = new System.Drawing.Size(160, 23);
            this.svBody.TabIndex = 17;
            this.svBody.VarName = "";
            //
            // lblLaterThan
            //
            this.lblLaterThan.AutoSize = true;
            this.lblLaterThan.Location = new System.Drawing.Point(306, 92);
            this.lblLaterThan.Name = "lblLaterThan";
            this.lblLaterThan.Size = new System.Drawing.Size(77, 12);
            this.lblLaterThan.TabIndex = 15;
            this.lblLaterThan.Text = "收件夹路径";
            //
            // lblSenderContains
            //
            this.lblSenderContains.AutoSize = true;
            this.lblSenderContains.Location = new System.Drawing.Point(315, 54);
            this.lblSenderContains.Name = "lblSenderContains";
            this.lblSenderContains.Size = new System.Drawing.Size(65, 12);
            this.lblSenderContains.TabIndex = 14;
            this.lblSenderContains.Text = "起始日期：";
            //
            // lblAttachments
            //
            this.lblAttachments.AutoSize = true;
            this.lblAttachments.Location = new System.Drawing.Point(304, 164);
            this.lblAttachments.Name = "lblAttachments";
            this.lblAttachments.Size = new System.Drawing.Size(77, 12);
            this.lblAttachments.TabIndex = 13;
            this.lblAttachments.Text = "邮件附件变量";
            this.lblAttachments.Visible = false;
            //
            // lblBody
            //
            this.lblBody.AutoSize = true;
            this.lblBody.Location = new System.Drawing.Point(23, 165);
            this.lblBody.Name = "lblBody";
            this.lblBody.Size = new System.Drawing.Size(77, 12);
            this.lblBody.TabIndex = 12;
            this.lblBody.Text = "邮件附件变量";
            //
            // lblSubjectContains
            //
            this.lblSubjectContains.AutoSize = true;
            this.lblSubjectContains.Location = new System.Drawing.Point(24, 59);
            this.lblSubjectContains.Name = "lblSubjectContains";
            this.lblSubjectContains.Size = new System.Drawing.Size(77, 12);
            this.lblSubjectContains.TabIndex = 8;
            this.lblSubjectContains.Text = "邮件主题包含";
            //
            // lblBodyContains
            //
            this.lblBodyContains.AutoSize = true;
            this.lblBodyContains.Location = new System.Drawing.Point(20, 92);
            this.lblBodyContains.Name = "lblBodyContains";
            this.lblBodyContains.Size = new System.Drawing.Size(77, 12);
            this.lblBodyContains.TabIndex = 15;
            this.lblBodyContains.Text = "邮箱账户名称";
            //
            // tbBodyContains
            //
            this.tbBodyContains.Location = new System.Drawing.Point(107, 89);
            this.tbBodyContains.Name = "tbBodyContains";
            this.tbBodyContains.Size = new System.Drawing.Size(134, 21);
            this.tbBodyContains.TabIndex = 23;
            //
            // insertSubjectVar
            //
            this.insertSubjectVar.Location = new System.Drawing.Point(247, 56);
            this.insertSubjectVar.Name = "insertSubjectVar";
            this.insertSubjectVar.Size = new System.Drawing.Size(16, 16);
            this.insertSubjectVar.TabIndex = 44;
            //
            // tbSubjectContains
            //
            this.tbSubjectContains.Location = new System.Drawing.Point(107, 54);
            this.tbSubjectContains.Name = "tbSubjectContains";
            this.tbSubjectContains.Size = new System.Drawing.Size(134, 21);
            this.tbSubjectContains.TabIndex = 43;
            //
            // insertBodyVar
            //
            this.insertBodyVar.Location = new System.Drawing.Point(244, 92);
            this.insertBodyVar.Name = "insertBodyVar";
            this.insertBodyVar.Size = new System.Drawing.Size(16, 16);
            this.insertBodyVar.TabIndex = 45;
            //
            // insertLaterThanVar
            //
            this.insertLaterThanVar.Location = new System.Drawing.Point(530, 89);
            this.insertLaterThanVar.Name = "insertLaterThanVar";
            this.insertLaterThanVar.Size = new System.Drawing.Size(16, 16);
            this.insertLaterThanVar.TabIndex = 47;
            //
            // tbLaterThan
            //
            this.tbLaterThan.Location = new System.Drawing.Point(389, 87);
            this.tbLaterThan.Name = "tbLaterThan";
            this.tbLaterThan.Size = new System.Drawing.Size(134, 21);
            this.tbLaterThan.TabIndex = 46;
            //
            // svSender
            //
            this.svSender.Location = new System.Drawing.Point(389, 123);
            this.svSender.Name = "svSender";
            this.svSender.Size = new System.Drawing.Size(160, 23);
            this.svSender.TabIndex = 51;
            this.svSender.VarName = "";
            //
            // svSubject
            //
            this.svSubject.Location = new System.Drawing.Point(107, 125);
            this.svSubject.Name = "svSubject";
            this.svSubject.Size = new System.Drawing.Size(160, 23);
            this.svSubject.TabIndex = 50;
            this.svSubject.VarName = "";
            //
            // lblSender
            //
            this.lblSender.AutoSize = true;
            this.lblSender.Location = new System.Drawing.Point(318, 129);
            this.lblSender.Name = "lblSender";
            this.lblSender.Size = new System.Drawing.Size(65, 12);
            this.lblSender.TabIndex = 49;
            this.lblSender.Text = "发件邮箱：";
            //
            // lblSubject
            //
            this.lblSubject.AutoSize = true;
            this.lblSubject.Location = new System.Drawing.Point(24, 129);
            this.lblSubject.Name = "lblSubject";
            this.lblSubject.Size = new System.Drawing.Size(77, 12);
            this.lblSubject.TabIndex = 48;
            this.lblSubject.Text = "邮件主题：";
            //
            // lblConfig
            //
            this.lblConfig.AutoSize = true;
            this.lblConfig.Location = new System.Drawing.Point(24, 22);
            this.lblConfig.Name = "lblConfig";
            this.lblConfig.Size = new System.Drawing.Size(77, 12);
            this.lblConfig.TabIndex = 52;
            this.lblConfig.Text = "邮箱配置：";
            //
            // cbConfigName
            //
            this.cbConfigName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbConfigName.FormattingEnabled = true;
            this.cbConfigName.Location = new System.Drawing.Point(108, 18);
            this.cbConfigName.Name = "cbConfigName";
            this.cbConfigName.Size = new System.Drawing.Size(133, 20);
            this.cbConfigName.TabIndex = 53;
            //
            // llMore
            //
            this.llMore.AutoSize = true;
            this.llMore.Location = new System.Drawing.Point(250, 22);
            this.llMore.Name = "llMore";
            this.llMore.Size = new System.Drawing.Size(29, 12);
            this.llMore.TabIndex = 54;
            this.llMore.TabStop = true;
            this.llMore.Text = "更多";
            this.llMore.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llMore_LinkClicked);
            //
            // lblAllMail
            //
            this.lblAllMail.AutoSize = true;
            this.lblAllMail.Location = new System.Drawing.Point(24, 198);
            this.lblAllMail.Name = "lblAllMail";
            this.lblAllMail.Size = new System.Drawing.Size(77, 12);
            this.lblAllMail.TabIndex = 55;
            this.lblAllMail.Text = "保存文件目录";
            this.lblAllMail.Visible = false;
            //
            // svAllMail
            //
            this.svAllMail.Location = new System.Drawing.Point(108, 194);
            this.svAllMail.Name = "svAllMail";
            this.svAllMail.Size = new System.Drawing.Size(160, 23);
            this.svAllMail.TabIndex = 56;
            this.svAllMail.VarName = "";
            this.svAllMail.Visible = false;
            //
            // lblWildcardHint
            //
            this.lblWildcardHint.AutoSize = true;
            this.lblWildcardHint.ForeColor = System.Drawing.Color.Green;
            this.lblWildcardHint.Location = new System.Drawing.Point(105, 220);
            this.lblWildcardHint.Name = "lblWildcardHint";
            this.lblWildcardHint.Size = new System.Drawing.Size(377, 12);
            this.lblWildcardHint.TabIndex = 57;
            this.lblWildcardHint.Text = "支持通配符如s*?int.cn  抓的邮件主题为 “ssxxxint.cn,ssxxxbint.cn”的邮件";
            //
            // cbSaveAllMail
            //
            this.cbSaveAllMail.AutoSize = true;
            this.cbSaveAllMail.Location = new System.Drawing.Point(308, 22);
            this.cbSaveAllMail.Name = "cbSaveAllMail";
            this.cbSaveAllMail.Size = new System.Drawing.Size(252, 16);
            this.cbSaveAllMail.TabIndex = 58;
            this.cbSaveAllMail.Text = "保存所有邮件(邮件的邮件与附件会放在这里面)";
            this.cbSaveAllMail.UseVisualStyleBackColor = true;
            this.cbSaveAllMail.CheckedChanged += new System.EventHandler(this.cbSaveAllMail_CheckedChanged);
            //
            // ReceiveMailActivityEditor
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ReceiveMailActivityEditor";
            scActivityUI.Panel1.ResumeLayout(false);
            scActivityUI.Panel1.PerformLayout();
            scActivityUI.Panel2.ResumeLayout(false);
            scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(scActivityUI)).EndInit();
            scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private litsdk.InsertVarName insertSenderVar;
        private System.Windows.Forms.TextBox tbSenderContains;
        /// <summary>
        /// Starts hidden and the save-all toggle never shows it, so its value comes only from
        /// SetActivity.
        /// </summary>
        private litsdk.SelectVarName svAttachments;
        private litsdk.SelectVarName svBody;
        private System.Windows.Forms.Label lblLaterThan;
        private System.Windows.Forms.Label lblSenderContains;
        private System.Windows.Forms.Label lblAttachments;
        private System.Windows.Forms.Label lblBody;
        private System.Windows.Forms.Label lblSubjectContains;
        private litsdk.SelectVarName svSender;
        private litsdk.SelectVarName svSubject;
        private System.Windows.Forms.Label lblSender;
        private System.Windows.Forms.Label lblSubject;
        private litsdk.InsertVarName insertLaterThanVar;
        private System.Windows.Forms.TextBox tbLaterThan;
        private litsdk.InsertVarName insertBodyVar;
        private litsdk.InsertVarName insertSubjectVar;
        private System.Windows.Forms.TextBox tbSubjectContains;
        private System.Windows.Forms.TextBox tbBodyContains;
        private System.Windows.Forms.Label lblBodyContains;
        /// <summary>
        /// DropDownList: only names loaded by ReloadConfigs can be picked, and Text is empty with
        /// no selection.
        /// </summary>
        private System.Windows.Forms.ComboBox cbConfigName;
        private System.Windows.Forms.Label lblConfig;
        private System.Windows.Forms.LinkLabel llMore;
        private System.Windows.Forms.Label lblWildcardHint;
        /// <summary>
        /// Starts hidden, together with lblAllMail, to match the unchecked save-all box before any
        /// toggle.
        /// </summary>
        private litsdk.SelectVarName svAllMail;
        private System.Windows.Forms.Label lblAllMail;
        private System.Windows.Forms.CheckBox cbSaveAllMail;
    }
}
