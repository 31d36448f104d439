namespace FileTransferUI
{
    /// <summary>
    /// 文件传输设置界面
    /// </summary>
    partial class PhoneFileTransferPanel
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.tbPhonePath = new System.Windows.Forms.TextBox();
            this.tbPCPath = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.labPhoneConfig = new System.Windows.Forms.Label();
            this.ivPCPath = new litsdk.InsertVarName();
            this.ivPhonePath = new litsdk.InsertVarName();
            this.cbPhoneConfig = new System.Windows.Forms.ComboBox();
            this.labPhonePath = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lnkOpenPC = new System.Windows.Forms.LinkLabel();
            this.labExchange = new System.Windows.Forms.LinkLabel();
            this.radPhoneToPC = new System.Windows.Forms.RadioButton();
            this.radPCToPhone = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.radPhoneToPC);
            this.scActivityUI.Panel1.Controls.Add(this.radPCToPhone);
            this.scActivityUI.Panel1.Controls.Add(this.label3);
            this.scActivityUI.Panel1.Controls.Add(this.lnkOpenPC);
            this.scActivityUI.Panel1.Controls.Add(this.labExchange);
            this.scActivityUI.Panel1.Controls.Add(this.label5);
            this.scActivityUI.Panel1.Controls.Add(this.cbPhoneConfig);
            this.scActivityUI.Panel1.Controls.Add(this.labPhoneConfig);
            this.scActivityUI.Panel1.Controls.Add(this.tbPhonePath);
            this.scActivityUI.Panel1.Controls.Add(this.tbPCPath);
            this.scActivityUI.Panel1.Controls.Add(this.label6);
            this.scActivityUI.Panel1.Controls.Add(this.labPhonePath);
            this.scActivityUI.Panel1.Controls.Add(this.ivPCPath);
            this.scActivityUI.Panel1.Controls.Add(this.ivPhonePath);
            // 
            // tbPhonePath
            // 
            this.tbPhonePath.Location = new System.Drawing.Point(115, 122);
            this.tbPhonePath.Name = "tbPhonePath";
            this.tbPhonePath.Size = new System.Drawing.Size(223, 21);
            this.tbPhonePath.TabIndex = 63;
            // 
            // tbPCPath
            // 
            this.tbPCPath.Location = new System.Drawing.Point(115, 91);
            this.tbPCPath.Name = "tbPCPath";
            this.tbPCPath.Size = new System.Drawing.Size(223, 21);
            this.tbPCPath.TabIndex = 62;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(31, 62);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(77, 12);
            this.label3.TabIndex = 73;
            this.label3.Text = "传输方向：";
            // 
            // labPhoneConfig
            // 
            this.labPhoneConfig.AutoSize = true;
            this.labPhoneConfig.Location = new System.Drawing.Point(56, 28);
            this.labPhoneConfig.Name = "labPcPath";
            this.labPhoneConfig.Size = new System.Drawing.Size(53, 12);
            this.labPhoneConfig.TabIndex = 68;
            this.labPhoneConfig.Text = "手机配置";
            // 
            // ivPCPath
            // 
            this.ivPCPath.Location = new System.Drawing.Point(344, 92);
            this.ivPCPath.Name = "label7";
            this.ivPCPath.Size = new System.Drawing.Size(20, 23);
            this.ivPCPath.TabIndex = 64;
            // 
            // ivPhonePath
            // 
            this.ivPhonePath.Location = new System.Drawing.Point(344, 124);
            this.ivPhonePath.Name = "label1";
            this.ivPhonePath.Size = new System.Drawing.Size(20, 23);
            this.ivPhonePath.TabIndex = 65;
            // 
            // cbPhoneConfig
            // 
            this.cbPhoneConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhoneConfig.FormattingEnabled = true;
            this.cbPhoneConfig.Location = new System.Drawing.Point(115, 24);
            this.cbPhoneConfig.Name = "cbPhoneConfig";
            this.cbPhoneConfig.Size = new System.Drawing.Size(223, 20);
            this.cbPhoneConfig.TabIndex = 69;
            // 
            // labPhonePath
            // 
            this.labPhonePath.AutoSize = true;
            this.labPhonePath.Location = new System.Drawing.Point(19, 126);
            this.labPhonePath.Name = "labPhonePath";
            this.labPhonePath.Size = new System.Drawing.Size(89, 12);
            this.labPhonePath.TabIndex = 66;
            this.labPhonePath.Text = "手机目标目录：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(346, 28);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(221, 12);
            this.label5.TabIndex = 70;
            this.label5.Text = "#FFV=手机序列号";
            this.label5.ForeColor = System.Drawing.Color.Green;
            // 
            // lnkOpenPC
            // 
            this.lnkOpenPC.AutoSize = true;
            this.lnkOpenPC.Location = new System.Drawing.Point(441, 95);
            this.lnkOpenPC.Name = "lnkOpenPC";
            this.lnkOpenPC.Size = new System.Drawing.Size(41, 12);
            this.lnkOpenPC.TabIndex = 72;
            this.lnkOpenPC.TabStop = true;
            this.lnkOpenPC.Text = " 浏览...";
            this.lnkOpenPC.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkOpenPC_LinkClicked);
            // 
            // labExchange
            // 
            this.labExchange.AutoSize = true;
            this.labExchange.Location = new System.Drawing.Point(372, 95);
            this.labExchange.Name = "labExchange";
            this.labExchange.Size = new System.Drawing.Size(65, 12);
            this.labExchange.TabIndex = 71;
            this.labExchange.TabStop = true;
            this.labExchange.Text = "#FFV=当前时间";
            this.labExchange.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.labExchange_LinkClicked);
            // 
            // radPhoneToPC
            // 
            this.radPhoneToPC.AutoSize = true;
            this.radPhoneToPC.Location = new System.Drawing.Point(222, 60);
            this.radPhoneToPC.Name = "radPhoneToPC";
            this.radPhoneToPC.Size = new System.Drawing.Size(83, 16);
            this.radPhoneToPC.TabIndex = 74;
            this.radPhoneToPC.TabStop = true;
            this.radPhoneToPC.Text = "手机->电脑";
            this.radPhoneToPC.UseVisualStyleBackColor = true;
            // 
            // radPCToPhone
            // 
            this.radPCToPhone.AutoSize = true;
            this.radPCToPhone.Location = new System.Drawing.Point(115, 60);
            this.radPCToPhone.Name = "radPCToPhone";
            this.radPCToPhone.Size = new System.Drawing.Size(83, 16);
            this.radPCToPhone.TabIndex = 74;
            this.radPCToPhone.TabStop = true;
            this.radPCToPhone.Text = "电脑->手机";
            this.radPCToPhone.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(24, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(89, 12);
            this.label6.TabIndex = 67;
            this.label6.Text = "电脑路径/文件：";
            // 
            // PhoneFileTransferPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "文件传输";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TextBox tbPhonePath;
        private System.Windows.Forms.TextBox tbPCPath;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label labPhoneConfig;
        private litsdk.InsertVarName ivPCPath;
        private litsdk.InsertVarName ivPhonePath;
        private System.Windows.Forms.ComboBox cbPhoneConfig;
        private System.Windows.Forms.Label labPhonePath;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.LinkLabel lnkOpenPC;
        private System.Windows.Forms.LinkLabel labExchange;
        private System.Windows.Forms.RadioButton radPhoneToPC;
        private System.Windows.Forms.RadioButton radPCToPhone;
        private System.Windows.Forms.Label label6;
    }
}
