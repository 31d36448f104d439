using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace tests
{
    public class DesignerStartTests
    {
        [Fact]
        public void MainWindowShowsToolboxAndLog()
        {
            Form form = Ui.Run(() => { Form f = litstudio.API.Instance; f.Show(); return f; });
            string[] loops = Ui.Run(() =>
            {
                TreeView tree = Ui.Get<Panel>(form, "leftPanel").Controls[0].Controls.OfType<TreeView>().Single();
                return tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text).Prepend(tree.Nodes[0].Text).ToArray();
            });
            Assert.Equal(new[] { "Loops", "Loop", "Sequence", "Sleep", "Catch Error", "Project", "End", "Http Requests" }, loops);

            Ui.Run(() => litsdk.API.WriteLog("hello log"));
            Assert.Contains("hello log", Ui.Run(() => Ui.Get<TextBox>(form, "outputTextBox").Text));
        }
    }
}
