using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using litcore.activity;
using litcore.type;
using litsdk;
using Xunit;

namespace tests
{
    public class HttpRequestTests
    {
        /// <summary>
        /// The request headers that the echo server last received.
        /// </summary>
        static NameValueCollection received;

        /// <summary>
        /// Answers every request on 127.0.0.1 with "METHOD /path?query" and the request body; the
        /// status comes from the request's X-Status header, and it sets a cookie.
        /// </summary>
        static LocalServer EchoServer()
        {
            return new LocalServer(c =>
            {
                received = c.Request.Headers;
                string body = new StreamReader(c.Request.InputStream).ReadToEnd();
                c.Response.StatusCode = int.Parse(c.Request.Headers["X-Status"] ?? "200");
                c.Response.Headers.Add("X-Echo", "yes");
                c.Response.Headers.Add("Set-Cookie", "sid=abc; Path=/");
                byte[] data = System.Text.Encoding.UTF8.GetBytes(c.Request.HttpMethod + " " + c.Request.RawUrl + "\n" + body);
                c.Response.OutputStream.Write(data, 0, data.Length);
            });
        }

        /// <summary>
        /// The editor's Run opens the response file with the desktop's opener; a stand-in opener on
        /// PATH writes down the file it was given.
        /// </summary>
        static readonly string Opened = Path.Combine(Path.GetTempPath(), "lit-opened-" + Guid.NewGuid());

        static HttpRequestTests()
        {
            string bin = Directory.CreateDirectory(Opened + ".bin").FullName;
            File.WriteAllText(Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > '" + Opened + "'\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(bin, "xdg-open")).WaitForExit();
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        static T F<T>(IActivityView editor, string name) { return editor.Field<T>(name); }

        /// <summary>
        /// Presses the editor's Run and keeps the UI thread pumping until the run hands the button back.
        /// </summary>
        static void Run(IActivityView editor, Action whileRunning = null)
        {
            var run = F<Button>(editor, "runButton");
            run.PerformClick();
            Assert.False(run.Enabled);
            var until = DateTime.Now.AddSeconds(20);
            while (!run.Enabled && DateTime.Now < until)
            {
                Application.DoEvents();
                whileRunning?.Invoke();
                Thread.Sleep(20);
            }
            Assert.True(run.Enabled);
        }

        /// <summary>
        /// Fills the list from the clipboard through the lists' "more" menu item.
        /// </summary>
        static void Paste(IActivityView editor, string list, string text)
        {
            Clipboard.SetText(text);
            F<ContextMenuStrip>(editor, "contextMenu").Tag = F<ListView>(editor, list);
            F<ToolStripMenuItem>(editor, "moreMenuItem").PerformClick();
        }

        [Fact]
        public void EditorRunPostsHeaderAndUrlencodedBodyAndOpensTheResponse()
        {
            var designer = Editors.Designer();
            var step = new HttpRequestActivity { TimeOutSecond = 5, FormDatas = { new KeyValuePair<string, string>("f", "/tmp/x") }, FormFileKeys = { "f" } };
            using (var server = EchoServer())
            {
                string sent = null;
                Editors.Edit(step, editor =>
                {
                    Assert.True(F<ListView>(editor, "formDataListView").Items[0].Checked);
                    F<TextBox>(editor, "addressTextBox").Text = server.Url + "run";
                    var method = F<ComboBox>(editor, "methodComboBox");
                    method.SelectedIndex = 1;
                    sent = method.Text;
                    Paste(editor, "itemsList", "X-Token: t1\r\nAccept: text/plain");
                    F<TabControl>(editor, "bodyTypeTabControl").SelectedIndex = (int)BodyType.FormUrlEncoded;
                    Paste(editor, "formUrlEncodedListView", "?name=a%20b%26c&n=1");
                    Run(editor);
                });
                Assert.Equal("t1", received["X-Token"]);
                Assert.StartsWith("application/x-www-form-urlencoded", received["Content-Type"]);
                string file = AppDomain.CurrentDomain.BaseDirectory + StringResources.StringTable.iJJv37ax8o(34906);
                Assert.Equal(sent + " /run\nname=a+b%26c&n=1", File.ReadAllText(file));
                Assert.Equal(file, File.ReadAllText(Opened).Trim());
                Assert.Empty(designer.project.Variables);
            }
            Assert.Equal(new[] { "X-Token=t1", "Accept=text/plain" }, step.RequestHeaders.Select(p => p.Key + "=" + p.Value));
            Assert.Equal(new[] { "name=a b&c", "n=1" }, step.FormUrlEncodes.Select(p => p.Key + "=" + p.Value));
            Assert.Equal(BodyType.FormUrlEncoded, step.BodyType);
            Assert.Equal(new[] { "f" }, step.FormFileKeys);
            Assert.Equal(5, step.TimeOutSecond);
        }

        [Fact]
        public void ExecuteStoresStatusHeadersCookieBodyAndAttachment()
        {
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "lit-attach-" + Guid.NewGuid())).FullName;
            var context = new ActivityContext();
            context.Variables.Add(new Variable { Name = "id", StrValue = "7" });
            foreach (string name in new[] { "body", "headers", "cookie", "file" }) context.Variables.Add(Editors.Var(name, VariableType.文本));
            context.Variables.Add(Editors.Var("status", VariableType.整数));
            using (var server = EchoServer())
            {
                var step = new HttpRequestActivity
                {
                    Method = "PUT", Address = server.Url + "item/{$id}", BodyType = BodyType.Raw, RawType = "application/json", RawContent = "{\"id\":{$id}}",
                    RequestHeaders = { new KeyValuePair<string, string>("X-Status", "201") },
                    SaveToVarName = "body", HttpStatusVarName = "status", ResponseHeaderSaveToVar = "headers", CookieVarName = "cookie",
                    AttachDown = true, AttachPath = dir, NotAttachDownIfNot200 = true, SaveToFileVar = "file",
                };
                step.Validate(context);
                step.Execute(context);
                Assert.Equal("PUT /item/7\n{\"id\":7}", context.GetStr("body"));
                Assert.Equal(201, context.GetInt("status"));
                Assert.Contains("X-Echo: yes", context.GetStr("headers"));
                Assert.Equal("sid=abc", context.GetStr("cookie"));
                Assert.StartsWith("application/json", received["Content-Type"]);
                Assert.Empty(Directory.GetFiles(dir));

                step.RequestHeaders.Clear();
                step.Execute(context);
                Assert.Equal(Path.Combine(dir, "7"), context.GetStr("file"));
                Assert.Equal("PUT /item/7\n{\"id\":7}", File.ReadAllText(context.GetStr("file")));
            }
        }

        [Fact]
        public void EditorRunToClosedPortShowsErrorAndDropsTempVariable()
        {
            var designer = Editors.Designer();
            string message = null;
            Editors.Edit(new HttpRequestActivity(), editor =>
            {
                F<TextBox>(editor, "addressTextBox").Text = "http://127.0.0.1:" + Ui.FreePort() + "/";
                Run(editor, () =>
                {
                    // The run shows its error in a message box on its own thread.
                    var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Text == StringResources.StringTable.iJJv37ax8o(34926));
                    if (box == null || message != null) return;
                    message = Ui.Get<string>(box, "msgbox_text");
                    box.BeginInvoke(new MethodInvoker(box.Close));
                });
            }, ok: false);
            Assert.Contains("refused", message, StringComparison.OrdinalIgnoreCase);
            Assert.Empty(designer.project.Variables);
        }
    }
}
