using System.Collections.Generic;
using System.Windows.Forms;
using litcore.activity;
using litcore.type;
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

        static Variable[] Vars()
        {
            return new[] { Editors.Var("s", VariableType.文本), Editors.Var("n", VariableType.整数),
                Editors.Var("l", VariableType.纯文本列表), Editors.Var("t", VariableType.表) };
        }

        static void Check(IActivityView editor, string field)
        {
            var box = editor.Field<ButtonBase>(field);
            if (box is CheckBox c) c.Checked = true;
            else ((RadioButton)box).Checked = true;
        }

        [Fact]
        public void IntEditorOpensNewStepAndSavesOperation()
        {
            Editors.Designer(Vars());
            var step = new IntActivity();
            Editors.Edit(step, editor =>
            {
                var intVar = editor.Field<SelectVarName>("svIntVar");
                Assert.Equal(new[] { "n" }, intVar.Items());
                intVar.VarName = "n";
                editor.Field<SelectVarName>("svSaveVar").VarName = "n";
                Check(editor, "rbDivide");
                editor.Field<NumericUpDown>("nudSetValue").Value = 7;
            });
            Assert.Equal(IntType.Divide, step.IntType);
            Assert.Equal(7, step.SetValue);
            Assert.Equal("n", step.SaveVarMame);
        }

        [Fact]
        public void LogicDecideEditorLoadsTypeAndSavesOperands()
        {
            Editors.Designer(Vars());
            var step = new LogicDecideActivity { LogicType = LogicType.StringContain, ASetting = "n" };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<RadioButton>("rbStringContain").Checked);
                Assert.False(editor.Field<SelectVarName>("svnValueB").Visible);
                Check(editor, "rbMoreIntNumber");
                Assert.True(editor.Field<SelectVarName>("svnValueB").Visible);
                editor.Field<SelectVarName>("svnValueB").VarName = "l";
                Check(editor, "cbReverse");
            });
            Assert.Equal(LogicType.MoreIntNumber, step.LogicType);
            Assert.Equal("n", step.ASetting);
            Assert.Equal("l", step.BSetting);
            Assert.True(step.Reverse);

            // A type with no button of its own shows as its opposite with Reverse ticked, and keeps
            // its condition when saved.
            var moreEqual = new LogicDecideActivity { LogicType = LogicType.MoreEqualIntNumber };
            Editors.Edit(moreEqual, editor => Assert.True(editor.Field<CheckBox>("cbReverse").Checked));
            Assert.Equal((LogicType.LessIntNumber, true), (moreEqual.LogicType, moreEqual.Reverse));
        }

        [Fact]
        public void LoopEditorOpensNewStepAndSavesListLoop()
        {
            Editors.Designer(Vars());
            var step = new LoopStartActivity();
            Editors.Edit(step, editor =>
            {
                Check(editor, "rbListIndex");
                var list = editor.Field<SelectVarName>("svnListVar");
                Assert.Equal(new[] { "l" }, list.Items());
                list.VarName = "l";
                editor.Field<NumericUpDown>("nudNumber").Value = 3;
            });
            Assert.Equal(LoopType.ListLst, step.LoopType);
            Assert.Equal("l", step.ListVarName);
            Assert.Equal(3, step.Number);
        }

        [Fact]
        public void StringLogicEditorShowsPatternForNotRegexMatch()
        {
            Editors.Designer(Vars());
            var step = new StrLogicActivity { StrType = StrType.StartWith };
            Editors.Edit(step, editor =>
            {
                var pattern = editor.Field<TextBox>("tbRegexPattern");
                Assert.False(pattern.Visible);
                Check(editor, "rbNotRegexMatch");
                Assert.True(pattern.Visible);
                pattern.Text = @"\d+";
                editor.Field<SelectVarName>("selectVarName").VarName = "s";
            });
            Assert.Equal(StrType.NotRegexMatch, step.StrType);
            Assert.Equal(@"\d+", step.RegexPattern);
            Assert.Equal("s", step.VarName);
        }

        [Fact]
        public void StrReplaceEditorIsBuiltAndSavesWithInsertedVariable()
        {
            Editors.Designer(Vars());
            var step = new StrReplaceActivity { OldStr = "a" };
            Editors.Edit(step, editor =>
            {
                Assert.Equal("a", editor.Field<TextBox>("tb_old").Text);
                Assert.Equal(new[] { "s" }, editor.Field<SelectVarName>("svnStrVar").Items());
                editor.Field<SelectVarName>("svnStrVar").VarName = "s";
                editor.Field<InsertVarName>("varNew").Insert("n");
                Check(editor, "ck_regex");
            });
            Assert.Equal("{$n}", step.NewStr);
            Assert.Equal("s", step.StrVarName);
            Assert.True(step.IsRegex);
        }

        [Fact]
        public void SetVarEditorKeepsEditedNameAndVariableType()
        {
            Editors.Designer(Vars());
            var step = new ReSetVarActivity();
            Editors.Edit(step, editor =>
            {
                editor.Field<TextBox>("tbActivityName").Text = "renamed";
                editor.Field<SelectVarName>("svnSaveVar").VarName = "l";
                editor.Field<TextBox>("tbVarValue").Text = "x";
                editor.Field<SelectMultVarName>("smvEmptyVars").SetChecked("t", true);
            });
            Assert.Equal("renamed", step.Name);
            Assert.Equal(VariableType.纯文本列表, step.VariableType);
            Assert.Equal("x", step.SetVarValue);
            Assert.Equal(new[] { "t" }, step.EmptyVarNames);
        }

        [Fact]
        public void TrimListEditorOpensNewStepAndSavesFixedPosition()
        {
            Editors.Designer(Vars());
            var step = new TrimListActivity();
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<RadioButton>("rbGetFirst").Checked);
                Check(editor, "rbGetFixed");
                Assert.True(editor.Field<NumericUpDown>("nudPosNum").Visible);
                editor.Field<NumericUpDown>("nudPosNum").Value = 4;
                Check(editor, "cbDesc");
                editor.Field<SelectVarName>("svnList").VarName = "l";
            });
            Assert.True(step.GetFixed);
            Assert.False(step.GetFirst);
            Assert.Equal(4, step.PosNum);
            Assert.True(step.DescList);
            Assert.Equal("l", step.ListVarName);
        }

        [Fact]
        public void ConvertEditorSwitchesKindAndFiltersTarget()
        {
            Editors.Designer(Vars());
            var step = new ConvertActivity { ConvertType = ConvertType.ListJoin, JoinStr = "," };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<TextBox>("txtJoinStr").Visible);
                Check(editor, "rbStrToInt");
                Assert.False(editor.Field<TextBox>("txtJoinStr").Visible);
                Assert.Equal(new[] { "n" }, editor.Field<SelectVarName>("varNameB").Items());
                editor.Field<SelectVarName>("varNameA").VarName = "s";
                editor.Field<SelectVarName>("varNameB").VarName = "n";
            });
            Assert.Equal(ConvertType.StrToInt, step.ConvertType);
            Assert.Equal("s", step.VarNameA);
            Assert.Equal("n", step.VarNameB);
        }

        [Fact]
        public void TextEncodeEditorLoadsOtherEncodingAndSavesType()
        {
            Editors.Designer(Vars());
            var step = new TextEncodeActivity { CodeType = Encodetype.LitEncode, Encoding = "GB2312" };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<ComboBox>("cbEncoding").Visible);
                Assert.Equal("GB2312", editor.Field<ComboBox>("cbEncoding").Text);
                Check(editor, "rbUtf8Bom");
                editor.Field<SelectVarName>("svnSaveVar").VarName = "s";
            });
            Assert.Equal(Encodetype.UTF8BOM, step.CodeType);
            Assert.Equal("s", step.SaveVarName);
        }

        [Fact]
        public void CsvEditorSavesDirectionModeAndVariables()
        {
            Editors.Designer(Vars());
            var step = new CSVActivity();
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<RadioButton>("rbWrite").Checked);
                Check(editor, "rbRead");
                Check(editor, "rbOverWrite");
                Assert.Equal(new[] { "t" }, editor.Field<SelectVarName>("svnTable").Items());
                editor.Field<SelectVarName>("svnTable").VarName = "t";
                editor.Field<SelectVarName>("svnFile").VarName = "s";
            });
            Assert.True(step.Read);
            Assert.True(step.OverWrite);
            Assert.Equal("t", step.TableVarName);
            Assert.Equal("s", step.FileVarName);
        }

        [Fact]
        public void FileListEditorSavesTrimmedFolderAndOptions()
        {
            Editors.Designer(Vars());
            var step = new GetFileListActivity { DirPath = "/tmp" };
            Editors.Edit(step, editor =>
            {
                var dir = editor.Field<TextBox>("txtDir");
                Assert.Equal("/tmp", dir.Text);
                dir.Text = " ";
                dir.SelectionStart = 1;
                editor.Field<InsertVarName>("insDir").Insert("s");
                editor.Field<TextBox>("txtFilter").Text = " *.txt ";
                Check(editor, "chkDirList");
                editor.Field<SelectVarName>("svListVarName").VarName = "l";
            });
            Assert.Equal("{$s}", step.DirPath);
            Assert.Equal("*.txt", step.Filter);
            Assert.True(step.DirList);
            Assert.Equal("l", step.ListVarName);
        }

        [Fact]
        public void FileExistsEditorSavesPathAndMode()
        {
            Editors.Designer(Vars());
            var step = new IOResExistsActivity { IsDir = true };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<RadioButton>("folderRadioButton").Checked);
                Check(editor, "fileRadioButton");
                editor.Field<TextBox>("pathTextBox").Text = " /x/a.txt ";
            });
            Assert.False(step.IsDir);
            Assert.Equal("/x/a.txt", step.FileDirPath);
        }

        [Fact]
        public void ProjectEditorOpensNewStepAndSavesSettings()
        {
            Editors.Designer(Vars());
            var step = new ProjectActivity();
            Editors.Edit(step, editor =>
            {
                editor.Field<TextBox>("tbTestFile").Text = " /p/a.prj ";
                editor.Field<TextBox>("tbExtraParam").Text = " x ";
                Check(editor, "cbUseAsync");
                editor.Field<NumericUpDown>("nudThreadNumber").Value = 4;
            });
            Assert.Equal("/p/a.prj", step.FilePath);
            Assert.Equal(" x ", step.Bak);
            Assert.True(step.UseAsyn);
            Assert.Equal(4, step.ThreadNum);
        }

        [Fact]
        public void GetResourceEditorInsertsVariablesIntoBothLists()
        {
            Editors.Designer(Vars());
            var step = new GetResourceActivity { Contains = new List<string> { "a" }, SourceTypes = { SourceType.Clipboard } };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<CheckBox>("cbClipboard").Checked);
                var contains = editor.Field<TextBox>("tbContains");
                contains.SelectionStart = 1;
                contains.SelectedText = "\r\n";
                editor.Field<InsertVarName>("ivnContains").Insert("s");
                editor.Field<InsertVarName>("ivnNotContains").Insert("n");
                Check(editor, "cbCapture");
                editor.Field<SelectVarName>("svnSaveVar").VarName = "l";
            });
            Assert.Equal(new[] { "a", "{$s}" }, step.Contains);
            Assert.Equal(new[] { "{$n}" }, step.NotContains);
            Assert.Equal(new List<SourceType> { SourceType.Clipboard, SourceType.Capture }, step.SourceTypes);
            Assert.Equal("l", step.SaveVarName);
        }

        [Fact]
        public void TableEditorSwitchesTypeAndSavesFields()
        {
            Editors.Designer(Vars());
            var step = new TableActivity { TableType = TableType.Radio, SeletFields = new List<string> { "s" } };
            Editors.Edit(step, editor =>
            {
                Assert.False(editor.Field<SelectMultVarName>("SeletedFields").Visible);
                Check(editor, "PivotTableOpt");
                Assert.True(editor.Field<SelectMultVarName>("SeletedFields").Visible);
                editor.Field<SelectMultVarName>("SeletedFields").SetChecked("n", true);
                editor.Field<SelectVarName>("SelectedTableVarName").VarName = "t";
            });
            Assert.Equal(TableType.Pivot, step.TableType);
            Assert.Equal(new[] { "s", "n" }, step.SeletFields);
            Assert.Equal("t", step.TableVarName);
        }
    }
}
