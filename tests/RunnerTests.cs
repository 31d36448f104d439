using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Authentication;
using Jobs;
using JobSettingsUi;
using litbuild;
using litcore;
using litrunner;
using litsdk;
using LoginClient;
using Newtonsoft.Json;
using Registration;
using Xunit;

namespace tests
{
    public class RunnerTests
    {
        static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Saves a project, as the designer does, in the runner's projects folder, with each
        /// variable as a start variable.
        /// </summary>
        static void SaveProject(string name, params Variable[] vars)
        {
            var project = new Project();
            project.Variables.AddRange(vars);
            project.StartVars.AddRange(vars.Select(v => v.Name));
            Directory.CreateDirectory(Path.Combine(Dir, "projects"));
            File.WriteAllText(Path.Combine(Dir, "projects", name + ".prj"), project.ToJson());
        }

        static TextBox VarBox(Form form, string name)
        {
            return form.Controls.OfType<TextBox>().Single(b => name.Equals(b.Tag));
        }

        static void Ok(Form form)
        {
            Ui.Run(() => Ui.Get<Button>(form, "buttonOk").PerformClick());
            Ui.WaitUntil(() => !form.Visible);
        }

        [Fact]
        public void JobMadeInSettingsIsListedAfterRestartAndRefusesNonNumber()
        {
            SaveProject("rt_job", new Variable { Name = "who", VariableType = VariableType.文本, InitStrValue = "x" },
                new Variable { Name = "count", VariableType = VariableType.整数, InitIntValue = 3 });
            File.Delete(Path.Combine(Dir, "jobs.json"));
            MainForm main = Ui.Run(() => { var f = new MainForm(); f.Show(); return f; });
            var form = Ui.Open<JobSettingsForm>(() => Ui.Get<ToolStripButton>(main, "newJobButton").PerformClick());
            Ui.Run(() =>
            {
                Ui.Get<ComboBox>(form, "comboProject").Text = "rt_job";
                Assert.Equal("x", VarBox(form, "who").Text);
                Assert.Equal("3", VarBox(form, "count").Text);
                // Each start variable's label is tall enough for its font, or Mono draws nothing.
                Assert.All(form.Controls.OfType<Label>().Where(l => l.Name.StartsWith("VarKey")), l => Assert.True(l.Height >= l.PreferredHeight, l.Text));
                Ui.Get<TextBox>(form, "textBoxPage").Text = "page one";
                VarBox(form, "who").Text = "alice";
                VarBox(form, "count").Text = "many";
            });
            Ui.Post(() => Ui.Get<Button>(form, "buttonOk").PerformClick());
            Assert.Equal("变量count必须是数字。", Ui.CloseMessageBox());
            Assert.True(Ui.Run(() => form.Visible));
            Ui.Run(() => VarBox(form, "count").Text = "7");
            Ok(form);
            Ui.Run(() => main.Close());

            main = Ui.Run(() => { var f = new MainForm(); f.Show(); return f; });
            ListView list = Ui.Get<ListView>(main, "jobListView");
            Assert.Equal(new[] { "1", "page one", "rt_job" }, Ui.Run(() => list.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Take(3).Select(s => s.Text).ToArray()));
            Ui.Run(() => list.Items[0].Selected = true);
            form = Ui.Open<JobSettingsForm>(() => Ui.Get<ToolStripButton>(main, "settingsButton").PerformClick());
            Assert.Equal(new[] { "page one", "rt_job", "alice", "7" }, Ui.Run(() => new[] { Ui.Get<TextBox>(form, "textBoxPage").Text,
                Ui.Get<ComboBox>(form, "comboProject").Text, VarBox(form, "who").Text, VarBox(form, "count").Text }));
            Ui.Run(() => { form.Close(); main.Close(); });
        }

        [Fact]
        public void ChangingProjectDropsTheOldStartVariables()
        {
            SaveProject("rt_a", new Variable { Name = "a1", InitStrValue = "old" });
            SaveProject("rt_b", new Variable { Name = "b1", InitStrValue = "new" });
            IJob job = JobManager.NewJob();
            var form = Ui.Open<JobSettingsForm>(() => new JobSettingsForm(job).ShowDialog());
            Ui.Run(() =>
            {
                Ui.Get<ComboBox>(form, "comboProject").Text = "rt_a";
                Ui.Get<ComboBox>(form, "comboProject").Text = "rt_b";
                Ui.Get<TextBox>(form, "textBoxPage").Text = "p";
            });
            Ok(form);
            Assert.Equal(new[] { "b1" }, JsonConvert.DeserializeObject<Job>(job.JsonData).StartVars.Keys);
        }
    
        [Fact]
        public void LoginFromMainWindowFillsSavedUserAndReportsFailure()
        {
            LoginSettings saved = LoginSettings.Load();
            string file = Ui.Get<string>(saved, "configFilePath");
            // The sign-in service's stand-in, where the LoginUrl setting points.
            var service = Process.Start(new ProcessStartInfo("mono", "signin/bin/Debug/net48/signin.exe " + new Uri(litrunner.Properties.Settings.Default.LoginUrl).GetLeftPart(UriPartial.Authority) + "/")
            { WorkingDirectory = Ui.Stubs(), UseShellExecute = false, RedirectStandardOutput = true });
            service.StandardOutput.ReadLine();
            try
            {
                saved.UserName = "bob";
                saved.Password = "pw";
                saved.AutoLogin = true;
                saved.Save();
                MainForm main = Ui.Run(() => { var f = new MainForm(); f.Show(); return f; });
                Ui.Post(() => Ui.Get<ToolStripButton>(main, "loginButton").PerformClick());
                // Both flags are set, so the form signs in as it loads; the service knows no bob.
                Assert.StartsWith("11930", Ui.CloseMessageBox());
                var login = Ui.WaitFor(() => Application.OpenForms.OfType<LoginForm>().FirstOrDefault(f => f.Visible));
                Func<string[]> fields = () => Ui.Run(() => new[] { Ui.Get<TextBox>(login, "userNameTextBox").Text, Ui.Get<TextBox>(login, "passwordTextBox").Text });
                Assert.Equal(new[] { "bob", "pw" }, fields());

                Ui.Run(() => Ui.Get<TextBox>(login, "userNameTextBox").Text = " ");
                Ui.Post(() => Ui.Get<Button>(login, "loginButton").PerformClick());
                Assert.Equal("3262", Ui.CloseMessageBox());

                // A user registered from the link is signed in, and the dialog closes and saves it.
                Ui.Run(() => Ui.Get<CheckBox>(login, "autoLoginCheckBox").Checked = false);
                var form = Ui.Open<CredentialsForm>(() => Ui.Call(login, "RegisterLink_LinkClicked", null, null));
                Ui.Run(() =>
                {
                    Ui.Get<TextBox>(form, "txt_user_name").Text = "alice";
                    Ui.Get<TextBox>(form, "txt_password").Text = "secret";
                    Ui.Get<TextBox>(form, "txt_password_again").Text = "secret";
                    // The e-mail pattern is a hidden string, whose stand-in is its id.
                    Ui.Get<TextBox>(form, "txt_email").Text = "alice8998@example.com";
                });
                Ui.Post(() => Ui.Get<Button>(form, "btn_ok").PerformClick());
                Ui.WaitUntil(() => !login.Visible);
                Assert.Equal("alice", LoginSettings.Load().UserName);
                Assert.NotEqual(0, LoginSettings.UserId);

                // The next dialog is filled in; a wrong password is refused.
                login = Ui.Open<LoginForm>(() => Ui.Get<ToolStripButton>(main, "loginButton").PerformClick());
                Assert.Equal(new[] { "alice", "secret" }, fields());
                Ui.Run(() => Ui.Get<TextBox>(login, "passwordTextBox").Text = "wrong");
                Ui.Post(() => Ui.Get<Button>(login, "loginButton").PerformClick());
                Assert.StartsWith("11930", Ui.CloseMessageBox());
                Ui.Run(() => { login.Close(); main.Close(); });
            }
            finally
            {
                File.Delete(file);
                service.Kill();
            }
        }

        [Fact]
        public void RegistrationRefusesShortNameAndUnequalPasswords()
        {
            var login = Ui.Open<LoginForm>(() => new LoginForm(LoginSettings.Load()).ShowDialog());
            var form = Ui.Open<CredentialsForm>(() => Ui.Call(login, "RegisterLink_LinkClicked", null, null));
            Func<string, string, string, string> register = (user, password, again) =>
            {
                Ui.Run(() =>
                {
                    Ui.Get<TextBox>(form, "txt_user_name").Text = user;
                    Ui.Get<TextBox>(form, "txt_password").Text = password;
                    Ui.Get<TextBox>(form, "txt_password_again").Text = again;
                });
                Ui.Post(() => Ui.Get<Button>(form, "btn_ok").PerformClick());
                return Ui.CloseMessageBox();
            };
            Assert.Equal("8924", register("abc", "pw", "pw"));
            Assert.Equal("8948", register("abcd", "pw", "px"));
            Ui.Run(() => form.Close());
            Ui.WaitUntil(() => !form.Visible);
            Ui.Run(() => login.Close());
        }
    }
}
