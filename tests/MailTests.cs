using System;
using System.Linq;
using System.Windows.Forms;
using litcore;
using litmail;
using litsdk;
using MailActivityUi;
using MailConfigurator;
using SendMailPlugin;
using Xunit;

namespace tests
{
    /// <summary>
    /// Mail accounts and the mail step editors, against the servers tests/mail-servers.sh starts
    /// (user littest; the certificate names localhost).
    /// </summary>
    public class MailTests
    {
        static void Fill(MailSettingsForm dialog, string name, int type, string port, bool ssl, string smtpPort, bool smtpSsl, bool startTls, string password = "littest-pass")
        {
            Ui.Get<TextBox>(dialog, "nameTextBox").Text = name;
            Ui.Get<ComboBox>(dialog, "mailTypeComboBox").SelectedIndex = type;
            Ui.Get<TextBox>(dialog, "userNameTextBox").Text = "littest";
            Ui.Get<TextBox>(dialog, "passwordTextBox").Text = password;
            Ui.Get<TextBox>(dialog, "pop3HostTextBox").Text = "localhost";
            Ui.Get<TextBox>(dialog, "pop3PortTextBox").Text = port;
            Ui.Get<CheckBox>(dialog, "pop3SslCheckBox").Checked = ssl;
            Ui.Get<TextBox>(dialog, "smtpHostTextBox").Text = "localhost";
            Ui.Get<TextBox>(dialog, "smtpPortTextBox").Text = smtpPort;
            Ui.Get<CheckBox>(dialog, "smtpSslCheckBox").Checked = smtpSsl;
            Ui.Get<CheckBox>(dialog, "startTlsCheckBox").Checked = startTls;
        }

        static string TestAccount(MailSettingsForm dialog)
        {
            Button test = Ui.Get<Button>(dialog, "testButton");
            Ui.WaitUntil(() => test.Enabled);
            Ui.Run(() => test.PerformClick());
            return Ui.CloseMessageBox(30000);
        }

        [Fact]
        public void AccountDialogSavesTestsAndDeletesAccounts()
        {
            Project project = Ui.Get<Project>(Editors.Designer(), "project");
            MailSettingsForm dialog = Ui.Open<MailSettingsForm>(() => new MailSettingsForm().ShowDialog());
            try
            {
                Ui.Run(() => Fill(dialog, "box", 0, "995", true, "587", false, true));
                Ui.Run(() => Ui.Get<Button>(dialog, "saveButton").PerformClick());
                Assert.Equal("995", MailConfig.GetMailConfig(project.GetContext(), "box").Pop3IMAPPort);
                Assert.Null(MailConfig.GetMailConfig(project.GetContext(), "other"));
                Assert.Equal("16864", TestAccount(dialog));

                // Saving under the same name replaces the account; IMAP over STARTTLS, SMTP over SSL.
                Ui.Run(() => Fill(dialog, "box", 1, "143", false, "465", true, true));
                Ui.Run(() => Ui.Get<Button>(dialog, "saveButton").PerformClick());
                MailConfig saved = MailConfig.GetMailConfigs(project.GetContext()).Single();
                Assert.Equal(MailType.IMAPEX, saved.MailType);
                Assert.Equal("16864", TestAccount(dialog));

                // The account is kept in the saved project.
                Project reopened = Project.GetProject(project.ToJson());
                Assert.Equal("465", MailConfig.GetMailConfig(reopened.GetContext(), "box").SMTPPort);

                // A wrong password: the SMTP server's refusal is shown.
                Ui.Run(() => Ui.Get<TextBox>(dialog, "passwordTextBox").Text = "wrong");
                Assert.StartsWith("535: 5.7.8 Error: authentication failed", TestAccount(dialog));

                Ui.Run(() =>
                {
                    Ui.Get<ListBox>(dialog, "configListBox").SelectedItem = "box";
                    Assert.Equal("littest-pass", Ui.Get<TextBox>(dialog, "passwordTextBox").Text);
                    Ui.Call(dialog, "DeleteLinkLabel_LinkClicked", null, null);
                    Assert.Empty(Ui.Get<ListBox>(dialog, "configListBox").Items);
                });
                Assert.Null(MailConfig.GetMailConfig(Project.GetProject(project.ToJson()).GetContext(), "box"));
            }
            finally
            {
                Ui.Run(() => dialog.Close());
            }
        }

        [Fact]
        public void MailEditorsLoadAndSaveTheirSteps()
        {
            Project project = Ui.Get<Project>(Editors.Designer(Editors.Var("to", VariableType.文本), Editors.Var("files", VariableType.纯文本列表)), "project");
            MailConfig.SetMailConfig(project.GetContext(), new MailConfig { Name = "work" });
            MailConfig.SetMailConfig(project.GetContext(), new MailConfig { Name = "home" });

            var send = new SendMailActivity { ConfigName = "work", Subject = "old" };
            Editors.Edit(send, editor =>
            {
                Assert.Equal("work", editor.Field<ComboBox>("cbxSMTP").Text);
                Assert.Equal("old", editor.Field<TextBox>("txtSubject").Text);
                Assert.Equal("发件人：", editor.Field<TextBox>("txtSender").Caption());
                editor.Field<ComboBox>("cbxSMTP").SelectedItem = "home";
                editor.Field<TextBox>("txtTo").Text = " {$to} ";
                editor.Field<TextBox>("txtSubject").Text = "hi";
                editor.Field<TextBox>("txtBody").Text = "body";
                editor.Field<SelectVarName>("svnAttachments").VarName = "files";
                editor.Field<TextBox>("txtReplyTo").Text = "Receiver";
                editor.Field<TextBox>("txtSender").Text = "Sender";
                editor.Field<TextBox>("tbActivityName").Text = "mail out";
            });
            Assert.Equal(new[] { "home", "{$to}", "hi", "body", "files", "Receiver", "Sender", "mail out" },
                new[] { send.ConfigName, send.MailTo, send.Subject, send.Body, send.AttachmentsVarName, send.ReceiverNick, send.SenderNick, send.Name });

            var receive = new ReceiveMailActivity { ConfigName = "home", SubjectContains = "old" };
            Editors.Edit(receive, editor =>
            {
                Assert.Equal("home", editor.Field<ComboBox>("cbConfigName").Text);
                Assert.Equal("old", editor.Field<TextBox>("tbSubjectContains").Text);
                editor.Field<ComboBox>("cbConfigName").SelectedItem = "work";
                editor.Field<TextBox>("tbSenderContains").Text = "boss";
                editor.Field<TextBox>("tbSubjectContains").Text = "report";
                editor.Field<TextBox>("tbBodyContains").Text = "total";
                editor.Field<TextBox>("tbLaterThan").Text = "2024-01-01";
                editor.Field<SelectVarName>("svBody").VarName = "to";
                editor.Field<CheckBox>("cbSaveAllMail").Checked = true;
                Assert.True(editor.Field<SelectVarName>("svAllMail").Visible);
                Assert.False(editor.Field<SelectVarName>("svSubject").Visible);
                editor.Field<SelectVarName>("svAllMail").VarName = "mails";
                editor.Field<TextBox>("tbActivityName").Text = "mail in";
            });
            Assert.Equal(new[] { "work", "boss", "report", "total", "2024-01-01", "to", "mails", "mail in" },
                new[] { receive.ConfigName, receive.SenderContains, receive.SubjectContains, receive.BodyContains, receive.LaterThan, receive.VarBody, receive.VarAllMail, receive.Name });
            Assert.True(receive.SaveAllMail);
        }

        [Fact]
        public void ConfigLinksOpenTheAccountDialogAndReloadTheList()
        {
            Project project = Ui.Get<Project>(Editors.Designer(), "project");
            MailConfig.SetMailConfig(project.GetContext(), new MailConfig { Name = "kept" });
            foreach (var (type, link, combo) in new[] { (typeof(SendMailActivityEditor), "lnkConfig_LinkClicked", "cbxSMTP"), (typeof(ReceiveMailActivityEditor), "llMore_LinkClicked", "cbConfigName") })
            {
                var editor = Ui.Run(() => (IActivityView)Activator.CreateInstance(type, true));
                Ui.Run(() => editor.Field<ComboBox>(combo).SelectedItem = "kept");
                MailSettingsForm dialog = Ui.Open<MailSettingsForm>(() => Ui.Call(editor, link, null, null));
                Ui.Run(() =>
                {
                    Fill(dialog, type.Name, 0, "995", true, "465", true, false);
                    Ui.Get<Button>(dialog, "saveButton").PerformClick();
                    dialog.Close();
                });
                Ui.WaitUntil(() => editor.Field<ComboBox>(combo).Items.Cast<string>().Contains(type.Name));
                // The chosen account stays chosen after the reload.
                Assert.Equal("kept", Ui.Run(() => editor.Field<ComboBox>(combo).Text));
                Ui.Run(() => editor.Dispose());
            }
        }
    }
}
