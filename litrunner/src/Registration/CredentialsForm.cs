/*
 * Collects a user name, password and e-mail, checks them in turn, and submits them through
 * LoginClient.LoginSettings.SendRequest when OK is clicked. Each failed check or failed request
 * throws an exception whose message is shown in a message box, after which the button is enabled
 * again for another try. On success the public fields hold the trimmed input and DialogResult
 * becomes OK. A static counter shared by all instances in the process limits how many
 * registrations can succeed.
 */
namespace Registration
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    /// <summary>
    /// A dialog that collects the user name, password and e-mail for registration.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    internal class CredentialsForm : Form
{
    /// <summary>
    /// The user name
    /// </summary>
    public string UserName;

    /// <summary>
    /// The password
    /// </summary>
    public string Password;

    /// <summary>
    /// The e-mail
    /// </summary>
    public string Email;

    /// <summary>
    /// The try count
    /// </summary>
    private static int tryCount;

    /// <summary>
    /// The components
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// The user name label
    /// </summary>
    private System.Windows.Forms.Label lbl_user_name;

    /// <summary>
    /// The password label
    /// </summary>
    private System.Windows.Forms.Label lbl_password;

    /// <summary>
    /// The password confirmation label
    /// </summary>
    private System.Windows.Forms.Label lbl_password_again;

    /// <summary>
    /// The user name text box
    /// </summary>
    private System.Windows.Forms.TextBox txt_user_name;

    /// <summary>
    /// The password text box
    /// </summary>
    private System.Windows.Forms.TextBox txt_password;

    /// <summary>
    /// The password confirmation text box
    /// </summary>
    private System.Windows.Forms.TextBox txt_password_again;

    /// <summary>
    /// The OK button
    /// </summary>
    private System.Windows.Forms.Button btn_ok;

    /// <summary>
    /// The e-mail label
    /// </summary>
    private System.Windows.Forms.Label lbl_email;

    /// <summary>
    /// The e-mail text box
    /// </summary>
    private System.Windows.Forms.TextBox txt_email;

    /// <summary>
    /// Initializes a new instance of the <see cref="CredentialsForm"/> class.
    /// </summary>
    public CredentialsForm()
    {
        this.InitializeComponent();
        // Callers read these fields after the dialog closes, so they start empty rather than null
        // until OK is clicked.
        this.UserName = string.Empty;
        this.Password = string.Empty;
        this.Email = string.Empty;
    }

    /// <summary>
    /// Handles the Click event of the btn_ok control.
    /// </summary>
    /// <param name="sender">The source of the event.</param>
    /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
    private void btn_ok_Click(object sender, EventArgs e)
    {
        try
        {
            // The public fields are assigned before validation, so even after a failed check they
            // hold the last trimmed input.
            this.UserName = this.txt_user_name.Text.Trim();
            this.Password = this.txt_password.Text.Trim();
            this.Email = this.txt_email.Text.Trim();
            // The button stays disabled while the attempt runs, which blocks a second click; only
            // the catch block re-enables it, so after a success it stays disabled.
            this.btn_ok.Enabled = false;

            // tryCount rises only after a successful request, so once four registrations have
            // succeeded in this process (count 0 to 4), every later click fails here.
            if (tryCount > 3)
            {
                throw new Exception(Strings.StringTable.KW522t4fIA(8882));
            }

            if (string.IsNullOrEmpty(this.UserName))
            {
                throw new Exception(Strings.StringTable.KW522t4fIA(8906));
            }

            // Together with the next check, the trimmed user name must be 4 to 10 characters
            // inclusive; both failures show the same message.
            if (this.UserName.Length < 4)
            {
                throw new Exception(Strings.StringTable.KW522t4fIA(8924));
            }

            if (this.UserName.Length > 10)
            {
                throw new Exception(Strings.StringTable.KW522t4fIA(8924));
            }

            // Mismatch is checked before emptiness, so two blank password boxes pass this test and
            // are caught by the empty check below.
            if (this.Password != this.txt_password_again.Text.Trim())
            {
                throw new Exception(Strings.StringTable.KW522t4fIA(8948));
            }

            if (string.IsNullOrEmpty(this.Password))
            {
                throw new Exception(Strings.StringTable.KW522t4fIA(8966));
            }

            if (string.IsNullOrEmpty(this.Email))
            {
                throw new Exception(Strings.StringTable.KW522t4fIA(8982));
            }

            // Regex.IsMatch reports a match found anywhere in the input, so the pattern from the
            // string table decides whether the whole address is checked.
            if (!Regex.IsMatch(this.Email, Strings.StringTable.KW522t4fIA(8998)))
            {
                throw new Exception(Strings.StringTable.KW522t4fIA(9102));
            }

            string message = string.Empty;
            // SendRequest fills message by reference; when it returns false, that text becomes the
            // exception message shown to the user.
            if (!LoginClient.LoginSettings.SendRequest(this.UserName, this.Password, this.Email, ref message))
            {
                throw new Exception(message);
            }

            tryCount++;
            // Setting DialogResult on a form shown with ShowDialog closes it and returns OK to the
            // caller.
            this.DialogResult = DialogResult.OK;
        }
        catch (Exception ex)
        {
            // Every failure, whether from a local check or from the request, ends in this one
            // handler.
            System.Windows.Forms.MessageBox.Show(ex.Message);
            this.btn_ok.Enabled = true;
        }
    }

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Form" /> and its child controls and optionally releases the managed resources.
    /// </summary>
    /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
    protected override void Dispose(bool disposing)
    {
        // Container components are released only on an explicit Dispose, not from a finalizer; the
        // base call then releases the form and its controls.
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }

        base.Dispose(disposing);
    }

    #region 自动生成

    /// <summary>
    /// Initializes the component.
    /// </summary>
    private void InitializeComponent()
    {
        this.lbl_user_name = new System.Windows.Forms.Label();
        this.lbl_password = new System.Windows.Forms.Label();
        this.lbl_password_again = new System.Windows.Forms.Label();
        this.txt_user_name = new System.Windows.Forms.TextBox();
        this.txt_password = new System.Windows.Forms.TextBox();
        this.txt_password_again = new System.Windows.Forms.TextBox();
        this.btn_ok = new System.Windows.Forms.Button();
        this.lbl_email = new System.Windows.Forms.Label();
        this.txt_email = new System.Windows.Forms.TextBox();
        this.SuspendLayout();
        // 
        // lbl_user_name
        // 
        this.lbl_user_name.AutoSize = true;
        this.lbl_user_name.Location = new System.Drawing.Point(26, 24);
        this.lbl_user_name.Name = Strings.StringTable.KW522t4fIA(238);
        this.lbl_user_name.Size = new System.Drawing.Size(41, 12);
        this.lbl_user_name.TabIndex = 0;
        this.lbl_user_name.Text = Strings.StringTable.KW522t4fIA(3404);
        // 
        // lbl_password
        // 
        this.lbl_password.AutoSize = true;
        this.lbl_password.Location = new System.Drawing.Point(26, 57);
        this.lbl_password.Name = Strings.StringTable.KW522t4fIA(264);
        this.lbl_password.Size = new System.Drawing.Size(41, 12);
        this.lbl_password.TabIndex = 0;
        this.lbl_password.Text = Strings.StringTable.KW522t4fIA(3414);
        // 
        // lbl_password_again
        // 
        this.lbl_password_again.AutoSize = true;
        this.lbl_password_again.Location = new System.Drawing.Point(26, 89);
        this.lbl_password_again.Name = Strings.StringTable.KW522t4fIA(290);
        this.lbl_password_again.Size = new System.Drawing.Size(41, 12);
        this.lbl_password_again.TabIndex = 0;
        this.lbl_password_again.Text = Strings.StringTable.KW522t4fIA(3414);
        // 
        // txt_user_name
        // 
        this.txt_user_name.Location = new System.Drawing.Point(75, 20);
        this.txt_user_name.Name = Strings.StringTable.KW522t4fIA(3426);
        this.txt_user_name.Size = new System.Drawing.Size(172, 21);
        this.txt_user_name.TabIndex = 0;
        // 
        // txt_password
        // 
        this.txt_password.Location = new System.Drawing.Point(75, 53);
        this.txt_password.Name = Strings.StringTable.KW522t4fIA(3450);
        this.txt_password.PasswordChar = '*';
        this.txt_password.Size = new System.Drawing.Size(172, 21);
        this.txt_password.TabIndex = 1;
        // 
        // txt_password_again
        // 
        this.txt_password_again.Location = new System.Drawing.Point(75, 84);
        this.txt_password_again.Name = Strings.StringTable.KW522t4fIA(9120);
        this.txt_password_again.PasswordChar = '*';
        this.txt_password_again.Size = new System.Drawing.Size(172, 21);
        this.txt_password_again.TabIndex = 2;
        // 
        // btn_ok
        // 
        this.btn_ok.Location = new System.Drawing.Point(113, 157);
        this.btn_ok.Name = Strings.StringTable.KW522t4fIA(9146);
        this.btn_ok.Size = new System.Drawing.Size(75, 23);
        this.btn_ok.TabIndex = 4;
        this.btn_ok.Text = Strings.StringTable.KW522t4fIA(9162);
        this.btn_ok.UseVisualStyleBackColor = true;
        this.btn_ok.Click += new System.EventHandler(this.btn_ok_Click);
        // 
        // lbl_email
        // 
        this.lbl_email.AutoSize = true;
        this.lbl_email.Location = new System.Drawing.Point(26, 124);
        this.lbl_email.Name = Strings.StringTable.KW522t4fIA(332);
        this.lbl_email.Size = new System.Drawing.Size(41, 12);
        this.lbl_email.TabIndex = 3;
        this.lbl_email.Text = Strings.StringTable.KW522t4fIA(9170);
        // 
        // txt_email
        // 
        this.txt_email.Location = new System.Drawing.Point(75, 119);
        this.txt_email.Name = Strings.StringTable.KW522t4fIA(9182);
        this.txt_email.Size = new System.Drawing.Size(172, 21);
        this.txt_email.TabIndex = 3;
        // 
        // CredentialsForm
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(281, 198);
        this.Controls.Add(this.txt_email);
        this.Controls.Add(this.lbl_email);
        this.Controls.Add(this.btn_ok);
        this.Controls.Add(this.txt_password_again);
        this.Controls.Add(this.txt_password);
        this.Controls.Add(this.txt_user_name);
        this.Controls.Add(this.lbl_password_again);
        this.Controls.Add(this.lbl_password);
        this.Controls.Add(this.lbl_user_name);
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = Strings.StringTable.KW522t4fIA(9200);
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
        this.Text = Strings.StringTable.KW522t4fIA(3490);
        this.ResumeLayout(false);
        this.PerformLayout();

    }

    #endregion
}
}
