using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CaptchaEditor;
using litftp;
using litnosql;
using litredis;
using litsdk;
using Newtonsoft.Json;
using Xunit;

namespace tests
{
    public class PluginEditorTests
    {
        static T F<T>(object owner, string name) { return Ui.Get<T>(owner, name); }

        static void Text(object owner, string name, string text) { F<Control>(owner, name).Text = text; }

        [Fact]
        public void FtpEditorSavesTypeServerAndPickedVariables()
        {
            Editors.Designer(Editors.Var("user", VariableType.文本));
            var step = new FtpActivity();
            Editors.Edit(step, e =>
            {
                F<RadioButton>(e, "rbHttp").Checked = true;
                Assert.False(F<TextBox>(e, "tbSelectDir").Visible);
                F<RadioButton>(e, "rbSftp").Checked = true;
                Text(e, "tbServer", " example.test ");
                Text(e, "tbPort", "2222");
                F<InsertVarName>(e, "ivnUserName").Insert("user");
                F<SelectVarName>(e, "svnFileVar").VarName = "files";
                F<CheckBox>(e, "cbSecure").Checked = true;
            });
            Assert.Equal((FtpType.Sftp, "example.test", 2222, "{$user}", "files", true), (step.FtpType, step.Server, step.Port, step.UserName, step.FileVarName, step.Sftp));
            Editors.Edit(step, e => Assert.Equal("2222", F<TextBox>(e, "tbPort").Text), ok: false);
        }

        [Fact]
        public void MongoEditorSavesCommandAndVariables()
        {
            Editors.Designer();
            var step = new MongoDBActivity();
            Editors.Edit(step, e =>
            {
                Assert.Empty(F<SelectMultVarName>(e, "mvVarNames").VarNames);
                F<RadioButton>(e, "rbOther").Checked = true;
                Text(e, "veServerConn", " mongodb://db.test ");
                Text(e, "tbDataBase", "shop");
                Text(e, "veCollection", "orders");
                F<SelectMultVarName>(e, "mvVarNames").VarNames = new[] { "a", "b" }.ToList();
                F<SelectVarName>(e, "veSaveVarName").VarName = "result";
            });
            Assert.Equal((MongodbCmdType.Other, "mongodb://db.test", "shop", "orders", "result"), (step.MongodbCmdType, step.ServerConn, step.DataBase, step.Collection, step.SaveVarName));
            Assert.Equal(new[] { "a", "b" }, step.VarNameList);
        }

        [Fact]
        public void RedisEditorSavesTypeAndConnection()
        {
            Editors.Designer();
            var step = new RedisActivity();
            Editors.Edit(step, e =>
            {
                F<RadioButton>(e, "rdoHash").Checked = true;
                Text(e, "txtHost", "cache.test:6379");
                Text(e, "txtPassword", " secret ");
                Text(e, "txtDatabaseNum", "2");
                Text(e, "txtKey", "k");
                F<SelectVarName>(e, "selectVarName1").VarName = "v";
            });
            Assert.Equal((RedisType.hash, "cache.test:6379", "secret", "2", "k", "v"), (step.RedisType, step.Host, step.Password, step.DatabaseNum, step.Key, step.ValueVarName));
        }

        /// <summary>
        /// Presses the dialog's save button and closes the message box that follows.
        /// </summary>
        static DialogResult Save(CaptchaEditorForm form)
        {
            Ui.Run(() => form.Show());
            Ui.Post(() => F<Button>(form, "btnSave").PerformClick());
            Ui.CloseMessageBox();
            return Ui.Run(() => { form.Close(); return form.DialogResult; });
        }

        static CaptchaEditorForm NewProfile(string name, string must, string choice)
        {
            string dir = Path.Combine(Path.GetTempPath(), "captcha-test");
            Directory.CreateDirectory(dir);
            File.WriteAllText(Path.Combine(dir, "captcha.json"), "{\"a\":1}");
            File.WriteAllText(Path.Combine(dir, "error.json"), "{\"e\":2}");
            return Ui.Run(() =>
            {
                var form = new CaptchaEditorForm();
                Text(form, "txtName", name);
                Text(form, "txtCaptchaFile", Path.Combine(dir, "captcha.json"));
                Text(form, "txtCaptchaErrorFile", Path.Combine(dir, "error.json"));
                Text(form, "txtMustVars", must);
                Text(form, "txtChoiceVars", choice);
                return form;
            });
        }

        static string ProfileFile(string name)
        {
            return litcaptcha.CaptchaActivity.CaptchaDir + name + StringResources.StringTable.j4r2aovKf2(15210);
        }

        [Fact]
        public void CaptchaProfileIsSavedAndOpensAgainForEditing()
        {
            Assert.Equal(DialogResult.OK, Save(NewProfile("shop", "user,pass", "code")));
            var saved = JsonConvert.DeserializeObject<litcaptcha.CaptchaConfig>(File.ReadAllText(ProfileFile("shop")));
            Assert.Equal(("{\"a\":1}", "{\"e\":2}"), (saved.CaptchaJson, saved.CapthaErrorJson));

            Ui.Run(() =>
            {
                var form = CaptchaProfiles.ForProfileFile(ProfileFile("shop"));
                Assert.False(F<TextBox>(form, "txtName").Enabled);
                string sep = StringResources.StringTable.j4r2aovKf2(15556);
                Assert.Equal(new[] { "shop", "user" + sep + "pass", "code", saved.CaptchaFile }, new[] { "txtName", "txtMustVars", "txtChoiceVars", "txtCaptchaFile" }.Select(n => F<TextBox>(form, n).Text));
            });
        }

        [Fact]
        public void CaptchaProfileNeedsRequiredVariablesOnly()
        {
            Assert.Equal(DialogResult.OK, Save(NewProfile("plain", "user", "")));
            Assert.Empty(JsonConvert.DeserializeObject<litcaptcha.CaptchaConfig>(File.ReadAllText(ProfileFile("plain"))).ChoiceVars);

            File.Delete(ProfileFile("none"));
            Assert.NotEqual(DialogResult.OK, Save(NewProfile("none", " , ", "code")));
            Assert.False(File.Exists(ProfileFile("none")));
        }
    }
}
