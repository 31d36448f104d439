/*
 * Defines a fixed-size login dialog with account and masked password boxes, two buttons, two links
 * and a banner, placed at absolute positions and centered on its parent.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Support;

namespace LoginApp
{
    internal class LoginForm : Form
    {
        public LoginForm()
        {
            // Runs before any control is created.
            StaticHelpers.Initialize();
            InitializeComponent();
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
        /// Layout stays suspended until every control is added.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserPassword = new Label();
            this.lblUserAccount = new Label();
            this.txtUserAccount = new TextBox();
            this.txtUserPassword = new TextBox();
            this.btnStart = new Button();
            this.btnCancel = new Button();
            this.linkWebSite = new LinkLabel();
            this.linkCompany = new LinkLabel();
            this.pictureBoxBanner = new PictureBox();
            ((ISupportInitialize)this.pictureBoxBanner).BeginInit();
            this.SuspendLayout();
            this.lblUserPassword.AutoSize = true;
            this.lblUserPassword.Location = new System.Drawing.Point(69, 167);
            this.lblUserPassword.Name = "lblUserPassword";
            this.lblUserPassword.Size = new System.Drawing.Size(41, 12);
            this.lblUserPassword.TabIndex = 0;
            this.lblUserPassword.Text = "密码：";
            this.lblUserAccount.AutoSize = true;
            this.lblUserAccount.Location = new System.Drawing.Point(69, 127);
            this.lblUserAccount.Name = "lblUserAccount";
            this.lblUserAccount.Size = new System.Drawing.Size(41, 12);
            this.lblUserAccount.TabIndex = 0;
            this.lblUserAccount.Text = "账号：";
            this.txtUserAccount.Location = new System.Drawing.Point(116, 126);
            this.txtUserAccount.Name = "txtUserAccount";
            this.txtUserAccount.Size = new System.Drawing.Size(173, 21);
            this.txtUserAccount.TabIndex = 1;
            this.txtUserPassword.Location = new System.Drawing.Point(116, 162);
            this.txtUserPassword.Name = "txtUserPassword";
            this.txtUserPassword.PasswordChar = '*';
            this.txtUserPassword.Size = new System.Drawing.Size(173, 21);
            this.txtUserPassword.TabIndex = 1;
            this.btnStart.Location = new System.Drawing.Point(214, 200);
            this.btnStart.Name = "btnStart";
            this.btnStart.Size = new System.Drawing.Size(75, 23);
            this.btnStart.TabIndex = 2;
            this.btnStart.Text = "登录";
            this.btnStart.UseVisualStyleBackColor = true;
            this.btnCancel.Location = new System.Drawing.Point(116, 200);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "注册账号";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.linkWebSite.AutoSize = true;
            this.linkWebSite.Location = new System.Drawing.Point(302, 165);
            this.linkWebSite.Name = "linkWebSite";
            this.linkWebSite.Size = new System.Drawing.Size(53, 12);
            this.linkWebSite.TabIndex = 4;
            this.linkWebSite.TabStop = true;
            this.linkWebSite.Text = "忘记密码";
            this.linkCompany.AutoSize = true;
            this.linkCompany.Location = new System.Drawing.Point(302, 131);
            this.linkCompany.Name = "linkCompany";
            this.linkCompany.Size = new System.Drawing.Size(53, 12);
            this.linkCompany.TabIndex = 4;
            this.linkCompany.TabStop = true;
            this.linkCompany.Text = "官方网站";
            this.pictureBoxBanner.Location = new System.Drawing.Point(1, -2);
            this.pictureBoxBanner.Name = "pbCERweT9Zihdz00IPx0";
            this.pictureBoxBanner.Size = new System.Drawing.Size(409, 104);
            this.pictureBoxBanner.TabIndex = 5;
            this.pictureBoxBanner.TabStop = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(408, 248);
            this.Controls.Add(this.pictureBoxBanner);
            this.Controls.Add(this.linkCompany);
            this.Controls.Add(this.linkWebSite);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnStart);
            this.Controls.Add(this.txtUserPassword);
            this.Controls.Add(this.txtUserAccount);
            this.Controls.Add(this.lblUserAccount);
            this.Controls.Add(this.lblUserPassword);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UsrAccountForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "风炫客户端";
            ((ISupportInitialize)this.pictureBoxBanner).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private IContainer components;

        private Label lblUserPassword;

        private Label lblUserAccount;

        private TextBox txtUserAccount;

        private TextBox txtUserPassword;

        private Button btnStart;

        private Button btnCancel;

        private LinkLabel linkWebSite;

        private LinkLabel linkCompany;

        private PictureBox pictureBoxBanner;
    }
}
