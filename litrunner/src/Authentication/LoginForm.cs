/*
 * Shows a login dialog that copies the typed credentials and the remember and auto-login choices
 * into a shared LoginSettings object, then asks it to log in. On success the form closes with
 * DialogResult.OK. On load the fields are filled from the same settings, and stored credentials
 * with auto-login run the login step without a click. The register link feeds a new account back
 * through the login button, and the other links start processes from string-table entries.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using System.Drawing;

using Registration;
using LoginClient;
using Strings;
using litrunner;
using litwos;

namespace Authentication
{
    
    internal class LoginForm : Form
    {
        private LoginSettings loginSettings;
        
        private IContainer components;
        
        private Label userNameLabel;
        
        private Label passwordLabel;
        
        private TextBox userNameTextBox;
        
        private TextBox passwordTextBox;
        
        private LinkLabel registerLink;
        
        private LinkLabel forgotPasswordLink;
        
        private CheckBox rememberCheckBox;
        
        private CheckBox autoLoginCheckBox;
        
        private Button loginButton;
        
        private PictureBox logoPictureBox;

        private LinkLabel aboutLink;

        private LinkLabel downloadLink;

        /// <summary>
        /// loginSettings stays null here, and Load reads it, so the form must be built with the
        /// constructor that takes settings before it is shown.
        /// </summary>
        public LoginForm()
        {
            InitializeComponent();
        }
        
        public LoginForm(LoginSettings settings)
        {
            InitializeComponent();
            // The form writes the entered values back into this same object, so the caller sees
            // them after the dialog closes.
            loginSettings = settings;
        }
        
        private void LoginButton_Click(object sender, EventArgs e)
        {
            // Both inputs are trimmed, so a value made only of spaces counts as empty.
            string userName = userNameTextBox.Text.Trim();
            string password = passwordTextBox.Text.Trim();
            if (userName == "" || password == "")
            {
                MessageBox.Show(StringTable.KW522t4fIA(3262));
                return;
            }
            string error = "";
            // Settings change before TryLogin runs, so they keep the new values even when login
            // fails.
            loginSettings.UserName = userName;
            loginSettings.Password = password;
            loginSettings.Remember = rememberCheckBox.Checked;
            loginSettings.AutoLogin = autoLoginCheckBox.Checked;
            // TryLogin fills error with the failure text, which becomes the message body.
            if (!loginSettings.TryLogin(ref error))
            {
                MessageBox.Show(error, StringTable.KW522t4fIA(3344));
                return;
            }
            // Save runs only after a successful login, so a failed attempt is never persisted.
            if (loginSettings.Remember)
            {
                loginSettings.Save();
            }
            // On server systems a zero UserId shows a message and returns, leaving the form open
            // with no result; elsewhere a secondary dialog appears and the form then closes with
            // OK.
            if (LoginSettings.UserId == 0)
            {
                if (OSVersion.IsServer)
                {
                    MessageBox.Show(StringTable.KW522t4fIA(3286), StringTable.KW522t4fIA(3332));
                    return;
                }
                new SecondaryDialog().ShowDialog();
            }
            DialogResult = DialogResult.OK;
        }
        
        private void LoginForm_Load(object sender, EventArgs e)
        {
            passwordTextBox.Text = loginSettings.Password;
            userNameTextBox.Text = loginSettings.UserName;
            autoLoginCheckBox.Checked = loginSettings.AutoLogin;
            rememberCheckBox.Checked = loginSettings.Remember;
            // All four conditions must hold. The handler is called with null sender and args,
            // which it never reads.
            if (!string.IsNullOrEmpty(loginSettings.UserName) && !string.IsNullOrEmpty(loginSettings.Password) && loginSettings.Remember && loginSettings.AutoLogin)
            {
                LoginButton_Click(null, null);
            }
            // Only LinkLabels directly in Controls are hidden; controls inside other containers
            // are not visited.
            if (litrunner.API.tZq6SYJuC())
            {
                foreach (Control control in Controls)
                {
                    LinkLabel linkLabel = control as LinkLabel;
                    if (linkLabel != null)
                    {
                        linkLabel.Visible = false;
                    }
                }
            }
            Icon = litrunner.API.RunnerIcon;
        }
        
        private void RegisterLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            CredentialsForm credentialsForm = new CredentialsForm();
            if (credentialsForm.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            userNameTextBox.Text = credentialsForm.UserName;
            passwordTextBox.Text = credentialsForm.Password;
            // PerformClick sends the new credentials through the same checks and login path, with
            // the current checkbox states.
            loginButton.PerformClick();
        }
        
        private void ForgotPasswordLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringTable.KW522t4fIA(3356));
        }
        
        private void AboutLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Opens the same string entry as the forgot-password link.
            Process.Start(StringTable.KW522t4fIA(3356));
        }

        private void DownloadLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringTable.KW522t4fIA(2988));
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
        /// The remember box starts checked and the password box masks input with '*'. Event
        /// handlers are attached only after the layout is set up.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager componentResourceManager = new global::System.ComponentModel.ComponentResourceManager(typeof(LoginForm));
            this.userNameLabel = new global::System.Windows.Forms.Label();
            this.passwordLabel = new global::System.Windows.Forms.Label();
            this.userNameTextBox = new global::System.Windows.Forms.TextBox();
            this.passwordTextBox = new global::System.Windows.Forms.TextBox();
            this.registerLink = new global::System.Windows.Forms.LinkLabel();
            this.forgotPasswordLink = new global::System.Windows.Forms.LinkLabel();
            this.rememberCheckBox = new global::System.Windows.Forms.CheckBox();
            this.autoLoginCheckBox = new global::System.Windows.Forms.CheckBox();
            this.loginButton = new global::System.Windows.Forms.Button();
            this.logoPictureBox = new global::System.Windows.Forms.PictureBox();
            this.aboutLink = new global::System.Windows.Forms.LinkLabel();
            this.downloadLink = new global::System.Windows.Forms.LinkLabel();
            ((global::System.ComponentModel.ISupportInitialize)this.logoPictureBox).BeginInit();
            base.SuspendLayout();
            this.userNameLabel.AutoSize = true;
            this.userNameLabel.Location = new global::System.Drawing.Point(66, 109);
            this.userNameLabel.Name = StringTable.KW522t4fIA(238);
            this.userNameLabel.Size = new global::System.Drawing.Size(41, 12);
            this.userNameLabel.TabIndex = 0;
            this.userNameLabel.Text = StringTable.KW522t4fIA(3404);
            this.passwordLabel.AutoSize = true;
            this.passwordLabel.Location = new global::System.Drawing.Point(66, 149);
            this.passwordLabel.Name = StringTable.KW522t4fIA(264);
            this.passwordLabel.Size = new global::System.Drawing.Size(41, 12);
            this.passwordLabel.TabIndex = 0;
            this.passwordLabel.Text = StringTable.KW522t4fIA(3414);
            this.userNameTextBox.Location = new global::System.Drawing.Point(114, 105);
            this.userNameTextBox.Name = StringTable.KW522t4fIA(3426);
            this.userNameTextBox.Size = new global::System.Drawing.Size(167, 21);
            this.userNameTextBox.TabIndex = 0;
            this.passwordTextBox.Location = new global::System.Drawing.Point(114, 144);
            this.passwordTextBox.Name = StringTable.KW522t4fIA(3450);
            this.passwordTextBox.Size = new global::System.Drawing.Size(167, 21);
            this.passwordTextBox.TabIndex = 1;
            this.passwordTextBox.PasswordChar = '*';
            this.registerLink.AutoSize = true;
            this.registerLink.Location = new global::System.Drawing.Point(296, 109);
            this.registerLink.Name = StringTable.KW522t4fIA(3474);
            this.registerLink.Size = new global::System.Drawing.Size(53, 12);
            this.registerLink.TabIndex = 2;
            this.registerLink.TabStop = true;
            this.registerLink.Text = StringTable.KW522t4fIA(3490);
            this.forgotPasswordLink.AutoSize = true;
            this.forgotPasswordLink.Location = new global::System.Drawing.Point(296, 149);
            this.forgotPasswordLink.Name = StringTable.KW522t4fIA(3502);
            this.forgotPasswordLink.Size = new global::System.Drawing.Size(53, 12);
            this.forgotPasswordLink.TabIndex = 2;
            this.forgotPasswordLink.TabStop = true;
            this.forgotPasswordLink.Text = StringTable.KW522t4fIA(3524);
            this.rememberCheckBox.AutoSize = true;
            this.rememberCheckBox.Checked = true;
            this.rememberCheckBox.CheckState = global::System.Windows.Forms.CheckState.Checked;
            this.rememberCheckBox.Location = new global::System.Drawing.Point(27, 226);
            this.rememberCheckBox.Name = StringTable.KW522t4fIA(3536);
            this.rememberCheckBox.Size = new global::System.Drawing.Size(72, 16);
            this.rememberCheckBox.TabIndex = 3;
            this.rememberCheckBox.Text = StringTable.KW522t4fIA(3574);
            this.rememberCheckBox.UseVisualStyleBackColor = true;
            this.autoLoginCheckBox.AutoSize = true;
            this.autoLoginCheckBox.Location = new global::System.Drawing.Point(105, 226);
            this.autoLoginCheckBox.Name = StringTable.KW522t4fIA(3586);
            this.autoLoginCheckBox.Size = new global::System.Drawing.Size(72, 16);
            this.autoLoginCheckBox.TabIndex = 4;
            this.autoLoginCheckBox.Text = StringTable.KW522t4fIA(3612);
            this.autoLoginCheckBox.UseVisualStyleBackColor = true;
            this.loginButton.Location = new global::System.Drawing.Point(148, 183);
            this.loginButton.Name = StringTable.KW522t4fIA(3624);
            this.loginButton.Size = new global::System.Drawing.Size(105, 23);
            this.loginButton.TabIndex = 2;
            this.loginButton.Text = StringTable.KW522t4fIA(3644);
            this.loginButton.UseVisualStyleBackColor = true;
            this.logoPictureBox.Image = (global::System.Drawing.Image)componentResourceManager.GetObject(StringTable.KW522t4fIA(3652));
            this.logoPictureBox.Location = new global::System.Drawing.Point(139, 3);
            this.logoPictureBox.Name = StringTable.KW522t4fIA(3690);
            this.logoPictureBox.Size = new global::System.Drawing.Size(123, 89);
            this.logoPictureBox.SizeMode = global::System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.logoPictureBox.TabIndex = 6;
            this.logoPictureBox.TabStop = false;
            this.aboutLink.AutoSize = true;
            this.aboutLink.Location = new global::System.Drawing.Point(273, 230);
            this.aboutLink.Name = StringTable.KW522t4fIA(3716);
            this.aboutLink.Size = new global::System.Drawing.Size(53, 12);
            this.aboutLink.TabIndex = 7;
            this.aboutLink.TabStop = true;
            this.aboutLink.Text = StringTable.KW522t4fIA(3740);
            this.downloadLink.AutoSize = true;
            this.downloadLink.Location = new global::System.Drawing.Point(332, 230);
            this.downloadLink.Name = StringTable.KW522t4fIA(2968);
            this.downloadLink.Size = new global::System.Drawing.Size(53, 12);
            this.downloadLink.TabIndex = 7;
            this.downloadLink.TabStop = true;
            this.downloadLink.Text = StringTable.KW522t4fIA(3752);
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(6f, 12f);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            base.ClientSize = new global::System.Drawing.Size(404, 264);
            base.Controls.Add(this.downloadLink);
            base.Controls.Add(this.aboutLink);
            base.Controls.Add(this.logoPictureBox);
            base.Controls.Add(this.loginButton);
            base.Controls.Add(this.autoLoginCheckBox);
            base.Controls.Add(this.rememberCheckBox);
            base.Controls.Add(this.forgotPasswordLink);
            base.Controls.Add(this.registerLink);
            base.Controls.Add(this.passwordTextBox);
            base.Controls.Add(this.userNameTextBox);
            base.Controls.Add(this.passwordLabel);
            base.Controls.Add(this.userNameLabel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            base.Name = StringTable.KW522t4fIA(3764);
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringTable.KW522t4fIA(3644);
            base.Load += new global::System.EventHandler(this.LoginForm_Load);
            this.downloadLink.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.DownloadLink_LinkClicked);
            this.loginButton.Click += new global::System.EventHandler(this.LoginButton_Click);
            this.registerLink.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.RegisterLink_LinkClicked);
            this.aboutLink.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.AboutLink_LinkClicked);
            this.forgotPasswordLink.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ForgotPasswordLink_LinkClicked);
            ((global::System.ComponentModel.ISupportInitialize)this.logoPictureBox).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
