using System.Linq;
using System.Windows.Forms;
using litexcel;
using litsdk;
using Xunit;

namespace tests
{
    public class ExcelEditorTests
    {
        static T F<T>(IActivityView editor, string name) { return editor.Field<T>(name); }

        static void Text(IActivityView editor, string name, string text) { F<Control>(editor, name).Text = text; }

        [Fact]
        public void OpenEditorSavesTrimmedPathSheetAndWorkbookName()
        {
            Editors.Designer();
            var step = new OpenActivity();
            Editors.Edit(step, e => { Text(e, "tbExcelPath", " /tmp/a.xlsx "); Text(e, "tbExcelName", " book "); Text(e, "tbSheetName", "S1"); Text(e, "tbActivityName", "open"); });
            Assert.Equal(new[] { "/tmp/a.xlsx", "book", "S1", "open" }, new[] { step.ExcelPath, step.ExcelName, step.SheetName, step.Name });
            Editors.Edit(step, e => Assert.Equal("book", F<TextBox>(e, "tbExcelName").Text), ok: false);
        }

        [Fact]
        public void SheetEditorSavesTypeSheetAndSwitch()
        {
            Editors.Designer();
            var step = new SheetActivity();
            Editors.Edit(step, e => { Text(e, "tbExcelName", "book"); F<RadioButton>(e, "rbCreate").Checked = true; F<InsertVarName>(e, "insVarname").Insert("new"); F<CheckBox>(e, "chkSwitchAfterChange").Checked = true; });
            Assert.Equal(("book", SheetType.Create, "{$new}", true), (step.ExcelName, step.SheetType, step.SheetName, step.SwitchAfterChange));
            Editors.Edit(step, e => Assert.True(F<RadioButton>(e, "rbCreate").Checked), ok: false);
        }

        [Fact]
        public void ReadEditorSavesModeCellsAndVariable()
        {
            Editors.Designer(Editors.Var("cell", VariableType.文本));
            var step = new ReadActivity();
            Editors.Edit(step, e =>
            {
                F<RadioButton>(e, "radioButtonCell").Checked = true;
                Assert.False(F<TextBox>(e, "textBoxColStart").Visible);
                Text(e, "comboBoxExcelName", "book");
                F<InsertVarName>(e, "insertVarRowStart").Insert("row");
                F<SelectVarName>(e, "selectVarName").VarName = "cell";
                F<CheckBox>(e, "checkBoxFirstRowHeader").Checked = true;
            });
            Assert.Equal((ReadType.Cell, "book", "{$row}", "cell", true), (step.ReadType, step.ExcelName, step.RowStart, step.SaveVarName, step.SelectFirstIsHeader));
            Editors.Edit(step, e => Assert.True(F<RadioButton>(e, "radioButtonCell").Checked), ok: false);
        }

        [Fact]
        public void WriteEditorShowsImageOptionsAndSavesAnchor()
        {
            Editors.Designer();
            var step = new WriteActivity();
            Editors.Edit(step, e =>
            {
                var panel = F<Panel>(e, "imageOptionsPanel");
                Assert.False(panel.Visible);
                F<CheckBox>(e, "cbIsImage").Checked = true;
                Assert.True(panel.Visible);
                F<RadioButton>(e, "rbAbsoluteAnchor").Checked = true;
                Text(e, "tbColWidth", "20");
                Text(e, "tbRowStart", "2");
                Text(e, "tbColStart", "B");
                F<SelectVarName>(e, "writeVarSelect").VarName = "pic";
            });
            Assert.Equal((true, AnchorType.AbsoluteAnchor, "20", "2", "B", "pic"), (step.IsImage, step.AnchorType, step.ColWidth, step.RowStart, step.ColStart, step.WriteVarName));
            Editors.Edit(step, e => Assert.True(F<Panel>(e, "imageOptionsPanel").Visible), ok: false);
        }

        [Fact]
        public void DeleteRowEditorShowsRowsOnlyForModesThatNeedThem()
        {
            Editors.Designer();
            var step = new DeleteRowActivity { DeleteRowType = DeleteRowType.AllRows };
            Editors.Edit(step, e =>
            {
                var rows = F<Panel>(e, "pnlRows");
                Assert.False(rows.Visible);
                F<RadioButton>(e, "rbRowsBefore").Checked = true;
                Assert.True(rows.Visible);
                Text(e, "cbExcelName", "book");
                F<InsertVarName>(e, "ivnRowStart").Insert("from");
                F<InsertVarName>(e, "ivnRowEnd").Insert("to");
                F<CheckBox>(e, "cbLastRow").Checked = true;
            });
            Assert.Equal(("book", DeleteRowType.RowsBefore, "{$from}", "{$to}", true), (step.ExcelName, step.DeleteRowType, step.RowStart, step.RowEnd, step.LastRowNum));
        }

        [Fact]
        public void InfoEditorSavesItsThreeVariables()
        {
            Editors.Designer();
            var step = new ExcelInfoActivity();
            Editors.Edit(step, e =>
            {
                Text(e, "excelComboBox", "book");
                F<SelectVarName>(e, "sheetNamesVarName").VarName = "names";
                F<SelectVarName>(e, "sheetHeaderVarName").VarName = "header";
                F<SelectVarName>(e, "sheetRowCountVarName").VarName = "rows";
            });
            Assert.Equal(new[] { "book", "names", "header", "rows" }, new[] { step.ExcelName, step.SheetNamesVarName, step.SheetHeaderVarName, step.SheetRowCountVarName });
        }

        [Fact]
        public void SaveEditorShowsPathForSaveAsAndSavesIt()
        {
            Editors.Designer();
            var step = new litexcel.SaveActivity();
            Editors.Edit(step, e =>
            {
                Assert.False(F<TextBox>(e, "tbSaveAsPath").Visible);
                F<RadioButton>(e, "rbExcelFile").Checked = true;
                Assert.True(F<TextBox>(e, "tbSaveAsPath").Visible);
                Text(e, "tbSaveAsPath", "/tmp/b.xlsx");
                F<CheckBox>(e, "cbCloseAfterSave").Checked = true;
            });
            Assert.Equal((SaveType.ExcelFile, "/tmp/b.xlsx", true), (step.SaveType, step.SaveAsPath, step.CloseAfterSave));
        }

        [Fact]
        public void ExcelToTableEditorSavesDirectionPathAndTable()
        {
            Editors.Designer();
            var step = new ExcelToTableActivity();
            Editors.Edit(step, e =>
            {
                F<RadioButton>(e, "rbTableToExcel").Checked = true;
                Text(e, "tbExcelFilePath", " /tmp/c.xlsx ");
                Text(e, "tbSheetName", "out");
                F<SelectVarName>(e, "svTableVarName").VarName = "table";
                F<CheckBox>(e, "cbOverWrite").Checked = true;
            });
            Assert.Equal((ExcelToTableType.ToFile, "/tmp/c.xlsx", "out", "table", true), (step.ExcelToTableType, step.ExcelFilePath, step.SheetName, step.TableVarName, step.OverWrite));
        }

        [Fact]
        public void WorkbookCombosListTheDesignsOpenWorkbooks()
        {
            var form = Editors.Designer();
            form.project.Nodes.Add(new litcore.Node { Activity = new OpenActivity { ExcelName = "orders" } });
            form.project.Nodes.Add(new litcore.Node { Activity = new OpenActivity { ExcelName = "stock" } });
            var combos = new (Activity, string)[]
            {
                (new DeleteRowActivity(), "cbExcelName"), (new ReadActivity(), "comboBoxExcelName"), (new SheetActivity(), "tbExcelName"),
                (new ExcelInfoActivity(), "excelComboBox"), (new litexcel.SaveActivity(), "cbExcelName"), (new WriteActivity(), "cbExcelName"),
            };
            foreach (var (step, combo) in combos)
            {
                Editors.Edit(step, e => Assert.Equal(new[] { "orders", "stock" }, F<ComboBox>(e, combo).Items.Cast<string>()), ok: false);
            }
        }
    }
}
