using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using litcore;
using litcore.activity;
using litsdk;
using Xunit;

namespace tests
{
    public class DesignerTests
    {
        static string TempFile(string ext = ".prj")
        {
            return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ext);
        }

        [Fact]
        public void SaveAndOpenKeepTheFlow()
        {
            var form = Editors.Designer(new Variable { Name = "n", VariableType = VariableType.整数, InitIntValue = 7 });
            string file = TempFile();
            Ui.Run(() =>
            {
                Node a = form.AddNode(typeof(LogActivity).FullName, new Point(200, 100));
                Node b = form.AddNode(typeof(SleepActivity).FullName, new Point(200, 300));
                ((LogActivity)a.Activity).LogFormat = "n={$n}";
                form.Connect(a, b);
                form.project.StartVars.Add("n");
                form.project.Notes = "notes";
                form.project.GetContext().GetConfigs<string>("kind").Add("config");
                form.SaveFile(file);
                Ui.Call(form, "FileMenuItem1_Click", null, EventArgs.Empty);
                Assert.Empty(form.project.Nodes);
                Assert.True(form.OpenFile(file));
            });
            Project p = form.project;
            Assert.Equal(2, p.Nodes.Count);
            Assert.Equal("n={$n}", ((LogActivity)p.Nodes[0].Activity).LogFormat);
            Assert.IsType<SleepActivity>(p.Nodes[1].Activity);
            Assert.Equal(p.Nodes[1].Id, p.Nodes[0].Ports.Single().NextNodeId);
            Assert.Equal(new Rectangle(120, 80, 160, 40), p.Nodes[0].Bounds);
            Assert.Equal(7, p.Variables.Single().InitIntValue);
            Assert.Equal(new[] { "n" }, p.StartVars);
            Assert.Equal("notes", p.Notes);
            Assert.Equal(new[] { "config" }, p.GetContext().GetConfigs<string>("kind"));
        }

        [Fact]
        public void CanvasDeleteRemovesNodeAndPortsToIt()
        {
            var form = Editors.Designer();
            Ui.Run(() =>
            {
                Node a = form.AddNode(typeof(SleepActivity).FullName, new Point(200, 100));
                Node b = form.AddNode(typeof(EndActivity).FullName, new Point(200, 300));
                form.Connect(a, b);
                form.Connect(a, b);
                Assert.Single(a.Ports);
                Assert.Same(b, form.NodeAt(new Point(200, 300)));
                form.selectedNode = b;
                form.DeleteSelectedNode();
                Assert.Equal(new[] { a }, form.project.Nodes);
                Assert.Empty(a.Ports);
            });
        }

        [Fact]
        public void PathGoesAroundABoxInTheWay()
        {
            var a = new Node { Bounds = new Rectangle(100, 100, 160, 40) };
            var b = new Node { Bounds = new Rectangle(100, 300, 160, 40) };
            var c = new Node { Bounds = new Rectangle(40, 200, 280, 40) };
            var finder = new Pathfinding.PathFinder(new[] { a, b, c });
            using (GraphicsPath path = finder.FindPath(new Point(180, 140), new Point(180, 300)))
            {
                path.Flatten();
                PointF[] points = path.PathPoints;
                Assert.Equal(new PointF(180, 140), points.First());
                Assert.Equal(new PointF(180, 300), points.Last());
                var inside = Rectangle.Inflate(c.Bounds, -1, -1);
                Assert.DoesNotContain(points, p => inside.Contains(Point.Round(p)));
                for (int i = 1; i < points.Length; i++)
                {
                    Assert.False(Crosses(inside, points[i - 1], points[i]), $"segment {points[i - 1]}-{points[i]} crosses the box");
                }
            }
        }

        static bool Crosses(Rectangle r, PointF p, PointF q)
        {
            for (int i = 0; i <= 20; i++)
            {
                var m = new PointF(p.X + (q.X - p.X) * i / 20, p.Y + (q.Y - p.Y) * i / 20);
                if (r.Contains(Point.Round(m))) return true;
            }
            return false;
        }

        [Fact]
        public void AutoSaveTickWritesOnlyWhenOn()
        {
            var form = Editors.Designer();
            string file = TempFile();
            bool old = litstudio.Option.option.AutoSave;
            try
            {
                Ui.Run(() => form.SaveFile(file));
                File.Delete(file);
                litstudio.Option.option.AutoSave = false;
                Ui.Run(() => Ui.Call(form, "Timer_Tick", null, EventArgs.Empty));
                Assert.False(File.Exists(file));
                litstudio.Option.option.AutoSave = true;
                Ui.Run(() => Ui.Call(form, "Timer_Tick", null, EventArgs.Empty));
                Assert.True(File.Exists(file));
            }
            finally
            {
                litstudio.Option.option.AutoSave = old;
            }
        }

        [Fact]
        public void OptionsCheckBoxSavesAutoSaveToTheSettingsFile()
        {
            bool old = litstudio.Option.option.AutoSave;
            try
            {
                Ui.Run(() =>
                {
                    using (var options = new AutoSaveUi.OptionsForm())
                    {
                        Ui.Get<CheckBox>(options, "autoSaveCheckBox").Checked = !old;
                    }
                });
                Assert.Contains("\"AutoSave\": " + (!old).ToString().ToLower(), File.ReadAllText(litstudio.Option.FilePath));
            }
            finally
            {
                litstudio.Option.option.AutoSave = old;
                litstudio.Option.Save();
            }
        }

        [Fact]
        public void OpeningAFileThatIsNotAProjectShowsAnErrorAndKeepsTheProject()
        {
            var form = Editors.Designer();
            Project before = Ui.Run(() => form.project);
            string file = TempFile();
            File.WriteAllText(file, "not a project");
            Ui.Post(() => form.OpenFile(file));
            Assert.Contains(file, Ui.CloseMessageBox());
            Assert.Same(before, Ui.Run(() => form.project));
        }

        [Fact]
        public void VariablesAndProjectPropertiesDialogsEditTheProject()
        {
            var project = Ui.Run(() => Editors.Designer().project);
            var dialog = Ui.ShowModal(() => new VariableNameDialogs.VariablesDialog(project));
            Ui.Run(() =>
            {
                foreach (var v in new[] { "count|1|5", "text|0|hi", "gone|0|" })
                {
                    string[] f = v.Split('|');
                    dialog.nameBox.Text = f[0];
                    dialog.typeBox.SelectedIndex = int.Parse(f[1]);
                    dialog.initBox.Text = f[2];
                    dialog.addButton.PerformClick();
                }
                dialog.list.Items[2].Selected = true;
                dialog.removeButton.PerformClick();
                dialog.okButton.PerformClick();
            });
            Ui.WaitUntil(() => !dialog.Visible);
            Assert.Equal(new[] { "count:5", "text:hi" }, project.Variables.Select(v => v.Name + ":" + v.ToString()));
            dialog = Ui.ShowModal(() => new VariableNameDialogs.VariablesDialog(project));
            Ui.Run(() =>
            {
                dialog.nameBox.Text = "text";
                dialog.initBox.Text = "bye";
                dialog.addButton.PerformClick();
                dialog.CancelButton.PerformClick();
            });
            Ui.WaitUntil(() => !dialog.Visible);
            Assert.Equal("hi", project.Variables[1].InitStrValue);
            Ui.Run(() =>
            {
                using (var dialog = new VariableNameDialogs.ProjectNotesDialog(project))
                {
                    var start = Ui.Get<SelectMultVarName>(dialog, "startVarsSelector");
                    Ui.Get<CheckedListBox>(start, "checkedList").SetItemChecked(0, true);
                    Ui.Get<TextBox>(dialog, "notesTextBox").Text = " about ";
                    Ui.Call(dialog, "OkButton_Click", null, EventArgs.Empty);
                }
            });
            Assert.Equal(new[] { "count" }, project.StartVars);
            Assert.Equal("about", project.Notes);
        }

        [Fact]
        public void PlatformFilterMenuShowsTheToolboxsFiltersAfterAStoreInstallResetsThem()
        {
            var form = Editors.Designer();
            Ui.Run(() =>
            {
                var winForm = Ui.Get<ToolStripMenuItem>(form, "thirdSubMenuItem1");
                Ui.Call(form, "ThirdSubMenuItem1_Click", null, EventArgs.Empty);
                Ui.Call(form, "ThirdSubMenu_DropDownOpening", null, EventArgs.Empty);
                Assert.False(winForm.Checked);
                ActivityToolbox.ActivityDesignerForm.Instance.RefreshActivities();
                Ui.Call(form, "ThirdSubMenu_DropDownOpening", null, EventArgs.Empty);
                Assert.True(winForm.Checked);
            });
        }
    }
}
