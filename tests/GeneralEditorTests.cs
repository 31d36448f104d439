using System.Windows.Forms;
using litcore.activity;
using litsdk;
using Xunit;

namespace tests
{
    public class GeneralEditorTests
    {
        [Fact]
        public void LogEditorSavesFormatAndNameWithPickedVariable()
        {
            Editors.Designer(Editors.Var("who", VariableType.文本));
            var step = new LogActivity { LogFormat = "old" };
            Editors.Edit(step, editor =>
            {
                var box = editor.Field<TextBox>("tbLogFormat");
                Assert.Equal("old", box.Text);
                box.Text = " hello ";
                box.SelectionStart = 7;
                var insert = editor.Field<InsertVarName>("insertVarName");
                Assert.Equal(new[] { "who" }, insert.VarNames());
                insert.Insert("who");
                editor.Field<TextBox>("tbActivityName").Text = "greet";
            });
            Assert.Equal("hello {$who}", step.LogFormat);
            Assert.Equal("greet", step.Name);

            Editors.Edit(step, editor => editor.Field<TextBox>("tbLogFormat").Text = "changed", ok: false);
            Assert.Equal("hello {$who}", step.LogFormat);
        }
    }
}
