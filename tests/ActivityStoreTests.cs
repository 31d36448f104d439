using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ActivityStoreLoading;
using litcore;
using Xunit;
using static StringResources.StringTable;

namespace tests
{
    public class ActivityStoreTests
    {
        const string NowStep = "litclock.NowActivity";

        /// <summary>
        /// Serves stubs/store (the list and the zips the build makes) as `python3 -m http.server`
        /// does for a user, but inside the test on a free port, so nothing is left running. The
        /// first zipFailures requests for a zip get a 404.
        /// </summary>
        static LocalServer StubStore(int zipFailures = 0)
        {
            string dir = Path.Combine(Ui.Stubs(), "store");
            return new LocalServer(c =>
            {
                string file = Path.Combine(dir, Path.GetFileName(c.Request.Url.AbsolutePath));
                if (file.EndsWith(".zip") && zipFailures-- > 0) c.Response.StatusCode = 404;
                else if (File.Exists(file)) c.Response.OutputStream.Write(File.ReadAllBytes(file), 0, (int)new FileInfo(file).Length);
                else c.Response.StatusCode = 404;
            });
        }

        [Fact]
        public void StoreListsEntriesAndInstallAddsTheStepToTheToolbox()
        {
            // Install never overwrites a file, so a DLL left by an earlier run would be "installed"
            // without a download: remove it first, and check the step is not loaded yet. (Here the
            // exe's folder is the test output folder, named without the trailing separator.)
            string dll = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "litclock.dll");
            File.Delete(dll);
            Assert.False(ActivityLoader.Contains(NowStep));
            string old = litstudio.Option.option.StoreUrl;
            var form = Editors.Designer();
            ActivityBrowser.MainForm store = null;
            try
            {
                using (var server = StubStore(1))
                {
                    litstudio.Option.option.StoreUrl = server.Url + "stores.json";
                    store = Ui.Open<ActivityBrowser.MainForm>(() => Ui.Call(form, "ThirdMenuItem1_Click", null, EventArgs.Empty));
                    var list = Ui.Get<ListView>(store, "listView");
                    string[][] rows = Ui.Run(() => list.Items.Cast<ListViewItem>().Select(i => new[] { i.SubItems[1].Text, i.SubItems[7].Text }).ToArray());
                    Assert.Equal(new[] { new[] { "Now", iJJv37ax8o(10312) }, new[] { "Redis", iJJv37ax8o(10242) } }, rows);

                    // A failed download leaves the entry installable, also after a refresh.
                    Ui.Run(() =>
                    {
                        list.Items[0].Selected = true;
                        Ui.Call(store, "InstallMenuItem_Click", null, EventArgs.Empty);
                    });
                    Ui.CloseMessageBox();
                    Ui.WaitUntil(() => list.Items[0].SubItems[7].Text == iJJv37ax8o(10312));
                    Ui.Run(() => Ui.Call(store, "RefreshMenuItem_Click", null, EventArgs.Empty));
                    Assert.Equal(iJJv37ax8o(10312), Ui.Run(() => list.Items[0].SubItems[7].Text));

                    Ui.Run(() =>
                    {
                        list.Items[0].Selected = true;
                        Ui.Call(store, "InstallMenuItem_Click", null, EventArgs.Empty);
                    });
                    Ui.WaitUntil(() => list.Items[0].SubItems[7].Text == iJJv37ax8o(10242));
                }
                Assert.True(File.Exists(dll));
                Assert.True(ActivityLoader.Contains(NowStep));
                var tree = Ui.Get<TreeView>(ActivityToolbox.ActivityDesignerForm.Instance, "activityTreeView");
                Assert.NotEmpty(Ui.Run(() => tree.Nodes.Find(NowStep, true)));
                Assert.Equal(NowStep, Ui.Run(() => form.AddNode(NowStep, new Point(200, 100)).Activity.GetType().FullName));
            }
            finally
            {
                litstudio.Option.option.StoreUrl = old;
                if (store != null) Ui.Run(() => store.Close());
                File.Delete(dll);
            }
        }

        [Fact]
        public void NoAddressOrNoServerGivesEmptyListAndLogLine()
        {
            string old = litstudio.Option.option.StoreUrl;
            Action<string> oldLog = litsdk.API.WriteLog;
            var log = new List<string>();
            litsdk.API.WriteLog = log.Add;
            try
            {
                litstudio.Option.option.StoreUrl = null;
                Assert.Empty(ActivityStoreLoader.LoadStores());
                litstudio.Option.option.StoreUrl = "http://127.0.0.1:" + Ui.FreePort() + "/stores.json";
                Assert.Empty(ActivityStoreLoader.LoadStores());
                Assert.Equal(2, log.Count);
            }
            finally
            {
                litstudio.Option.option.StoreUrl = old;
                litsdk.API.WriteLog = oldLog;
            }
        }
    }
}
