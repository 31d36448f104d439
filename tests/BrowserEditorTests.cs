using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using litcore.activity;
using litcore.iecef;
using litcore.ictype;
using litcore.type;
using litsdk;
using Xunit;

namespace tests
{
    public class BrowserEditorTests
    {
        static void Check(IActivityView e, string name, bool value = true)
        {
            var b = e.Field<ButtonBase>(name);
            if (b is RadioButton r) r.Checked = value; else ((CheckBox)b).Checked = value;
        }

        [Fact]
        public void ExistEditorSavesTrimmedPathFrameAndPositionVars()
        {
            Editors.Designer(Editors.Var("x", VariableType.整数));
            var step = new Exist { XPathStr = "//a" };
            Editors.Edit(step, e =>
            {
                Assert.Equal("//a", e.Field<TextBox>("txtXPath").Text);
                e.Field<TextBox>("txtXPath").Text = " //b\r\n";
                e.Field<TextBox>("txtFrame").Text = "f ";
                e.Field<SelectVarName>("svrYPos").VarName = "x";
            });
            Assert.Equal(("//b", "f", "x"), (step.XPathStr, step.FrameName, step.YPosVarName));
        }

        [Fact]
        public void CommandEditorSavesCheckedCommand()
        {
            var step = new Commond { CmdType = CommondType.restart };
            Editors.Edit(step, e =>
            {
                Assert.True(e.Field<RadioButton>("rbRestart").Checked);
                Check(e, "rbShutdown");
                e.Field<TextBox>("tbActivityName").Text = " off ";
            });
            Assert.Equal((CommondType.shutdown, "off"), (step.CmdType, step.Name));
        }

        [Fact]
        public void FormEditorSavesTypeNameVariablesAndFlags()
        {
            Editors.Designer(Editors.Var("html", VariableType.文本), Editors.Var("t", VariableType.表));
            var step = new FormActivity { FormType = FormType.PostGetView, ClearTable = true };
            Editors.Edit(step, e =>
            {
                Assert.True(e.Field<RadioButton>("rbPostGetView").Checked);
                Assert.Equal(new[] { "t" }, e.Field<SelectVarName>("svTableVar").Items());
                Check(e, "rbReadToTable");
                e.Field<TextBox>("tbFormName").Text = "login";
                e.Field<SelectVarName>("svSourceVar").VarName = "html";
                e.Field<SelectVarName>("svTableVar").VarName = "t";
                Check(e, "cbClearTable", false);
                Check(e, "cbRemoveSubmit");
            });
            Assert.Equal((FormType.ReadToTable, "login", "html", "t", false, true),
                (step.FormType, step.FormName, step.SourceVarName, step.TableVarName, step.ClearTable, step.RemoveSubmit));
        }

        [Fact]
        public void ShowWindowEditorSavesShowOrHide()
        {
            var step = new FormState { Show = false };
            Editors.Edit(step, e =>
            {
                Assert.True(e.Field<RadioButton>("rbHide").Checked);
                Check(e, "rbShow");
            });
            Assert.True(step.Show);
        }

        [Fact]
        public void ClickDownEditorOpensNewStepAndSavesTimeoutAndPaths()
        {
            var step = new ClickDown();
            Editors.Edit(step, e =>
            {
                Assert.Equal(1800, e.Field<NumericUpDown>("numTimeOut").Value);
                e.Field<NumericUpDown>("numTimeOut").Value = 60;
                e.Field<TextBox>("txtSavePath").Text = "d:\\x ";
                e.Field<TextBox>("txtXPath").Text = " //a ";
            });
            Assert.Equal((60, "d:\\x ", "//a"), (step.TimeOutSecond, step.SavePath, step.XPathStr));
        }

        [Fact]
        public void CookieEditorShowsAndSavesVariableOfGetFromVariable()
        {
            Editors.Designer(Editors.Var("ck", VariableType.文本));
            var step = new Cookies { FilePath = "c.txt" };
            Editors.Edit(step, e =>
            {
                Assert.True(e.Field<Panel>("pnlFilePath").Visible);
                Check(e, "rbSetGetCookieFromVariable");
                Assert.False(e.Field<Panel>("pnlFilePath").Visible);
                Assert.True(e.Field<SelectVarName>("selectVarName").Visible);
                e.Field<SelectVarName>("selectVarName").VarName = "ck";
            });
            Assert.Equal((CookieType.SetGetCookieFromVariable, "ck"), (step.CookieType, step.SaveVarName));

            // A step that saves its cookies to a file shows the file path.
            Editors.Edit(new Cookies { CookieType = CookieType.SetSaveCookieToFile }, e => Assert.True(e.Field<Panel>("pnlFilePath").Visible));
        }

        [Fact]
        public void CookieBrowseDialogOffersTextFilter()
        {
            var editor = Ui.Run(() => new CookieActivityUi.CookieActivityEditor());
            Ui.Post(() => Ui.Call(editor, "llBrowse_LinkClicked", null, null));
            var dialog = Ui.WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm"));
            var items = Ui.Run(() => Controls(dialog).OfType<ComboBox>().SelectMany(c => c.Items.Cast<object>()).Select(i => i.ToString()).ToList());
            Ui.Run(() => { dialog.Close(); editor.Dispose(); });
            Assert.Contains("Text (*.txt)", items);
        }

        [Fact]
        public void MouseEditorSavesTypeTrimmedPositionsHotKeyAndText()
        {
            var step = new Mouse { MouseType = MouseType.文字定位 };
            Editors.Edit(step, e =>
            {
                Assert.True(e.Field<RadioButton>("rbTextLocate").Checked);
                Check(e, "rbMoveClick");
                e.Field<TextBox>("tbPosX").Text = " 5 ";
                e.Field<TextBox>("tbTextInput").Text = " hi ";
                e.Field<ComboBox>("cbHotKey").SelectedIndex = 1;
            });
            Assert.Equal((MouseType.移动点击, "5", " hi ", "31210"), (step.MouseType, step.PosX, step.TextInPut, step.HotKey));
        }

        [Fact]
        public void NavigateEditorOpensNewStepAndSavesUrlRefererWindowAndTimeout()
        {
            var step = new Navigate();
            Editors.Edit(step, e =>
            {
                Assert.True(e.Field<TextBox>("tbReferer").Enabled);
                e.Field<TextBox>("tbUrl").Text = " http://127.0.0.1/ ";
                e.Field<TextBox>("tbReferer").Text = "r";
                Check(e, "rbNewWindow");
                e.Field<NumericUpDown>("nudTimeout").Value = 30;
            });
            Assert.Equal(("http://127.0.0.1/", "r", true, 30), (step.Url, step.Referer, step.NewWindow, step.TimeOutSenconds));
        }

        [Fact]
        public void RunJsEditorSavesCodeAsTypedAndReturnVariable()
        {
            Editors.Designer(Editors.Var("ret", VariableType.文本));
            var step = new RunJs();
            Editors.Edit(step, e =>
            {
                Assert.True(e.Field<SelectVarName>("selectVarName").Visible);
                e.Field<TextBox>("tbJsCode").Text = "  return 1;\r\n";
                e.Field<TextBox>("tbFrameName").Text = " f ";
                e.Field<SelectVarName>("selectVarName").VarName = "ret";
            });
            Assert.Equal(("  return 1;\r\n", "f", "ret"), (step.JsCode, step.FrameName, step.SaveVarName));
        }

        [Fact]
        public void ScreenShotEditorTakesXPathOnlyForElementArea()
        {
            var step = new ScreenShot();
            Editors.Edit(step, e =>
            {
                Assert.False(e.Field<TextBox>("tbXPath").Enabled);
                Check(e, "rbElementArea");
                Assert.True(e.Field<TextBox>("tbXPath").Enabled);
                e.Field<TextBox>("tbXPath").Text = " //img ";
                Check(e, "rbFormatSecond");
                Check(e, "cbUseTempPath");
            });
            Assert.Equal((ScreenShotType.ElementArea, "//img", "33786", true), (step.ScreenShotType, step.XPathStr, step.ImageFormat, step.UseTempPath));
        }

        [Fact]
        public void ScrollEditorInsertsVariableIntoAmount()
        {
            Editors.Designer(Editors.Var("n", VariableType.整数));
            var step = new Scroll();
            Editors.Edit(step, e =>
            {
                Assert.False(e.Field<TextBox>("tbScrollBy").Visible);
                Check(e, "rbDown");
                e.Field<InsertVarName>("ivScrollBy").Insert("n");
            });
            Assert.Equal((ScrollType.Down, "{$n}"), (step.ScrollType, step.ScrollBy));
        }

        [Fact]
        public void SlideEditorSavesCoordinatesAndStartXPath()
        {
            var step = new Slide();
            Editors.Edit(step, e =>
            {
                Assert.False(e.Field<TextBox>("tbStartXPath").Enabled);
                Check(e, "chkUseStartXPath");
                Assert.True(e.Field<TextBox>("tbStartXPath").Enabled);
                e.Field<TextBox>("tbStartXPath").Text = "//s";
                e.Field<TextBox>("tbStartX").Text = "1";
                e.Field<TextBox>("tbEndY").Text = "9";
                Check(e, "chkRelative");
            });
            Assert.Equal((true, "//s", "1", "9", true), (step.UseStartXPath, step.StartXPath, step.StartX, step.EndY, step.Relative));
        }

        [Fact]
        public void SnifferEditorSavesUrlsEncodingFileFlagAndTable()
        {
            Editors.Designer(Editors.Var("data", VariableType.表));
            var step = new Sniffer();
            Editors.Edit(step, e =>
            {
                Assert.Equal("UTF-8", e.Field<ComboBox>("cbEncodings").Text);
                e.Field<TextBox>("tbUrls").Text = "*.json";
                e.Field<ComboBox>("cbEncodings").Text = "GBK";
                Check(e, "cbUseRegex");
                e.Field<SelectVarName>("svName").VarName = "data";
                Check(e, "cbDataIsFile");
                Assert.False(e.Field<ComboBox>("cbEncodings").Visible);
            });
            Assert.Equal(("*.json", "GBK", true, true, "data"), (step.Urls, step.Encoding, step.UseRegex, step.DataIsFile, step.DataVarName));
        }

        [Fact]
        public void SwitchTabEditorSavesTargetNameAndOptions()
        {
            var step = new SwitchTab { SwitchTabType = SwitchTabType.MAIN_WINDOW };
            Editors.Edit(step, e =>
            {
                Assert.False(e.Field<CheckBox>("cbLastTab").Visible);
                Check(e, "rbFrame");
                e.Field<TextBox>("tbTabName").Text = " main ";
                Check(e, "cbLastTab");
            });
            Assert.Equal((SwitchTabType.IFRAME, "main", true, false), (step.SwitchTabType, step.TabName, step.LastTab, step.DefaultTab));
        }

        [Fact]
        public void XPathEditorSavesTypeAttributeWaitAndGreysFrameForUia()
        {
            var step = new XPath { Attribute = "href" };
            Editors.Edit(step, e =>
            {
                Assert.Equal("href", e.Field<ComboBox>("cbAttribute").Text);
                Assert.True(e.Field<TextBox>("tbFrameName").Enabled);
                Check(e, "rbUiaXPath");
                Assert.False(e.Field<TextBox>("tbFrameName").Enabled);
                e.Field<NumericUpDown>("nudSleep").Value = 500;
                e.Field<ComboBox>("cbAttribute").Text = "Name";
            });
            Assert.Equal((XPathType.UIAXPath, 500, "Name"), (step.XPathType, step.Sleep, step.Attribute));
        }

        [Fact]
        public void PickerFillsOpenEditorAndIsGivenBackOnDispose()
        {
            var step = new Exist();
            IActivityView editor = null;
            Editors.Edit(step, e =>
            {
                editor = e;
                API.SetXPath("frame1", new List<string> { "//a", "//b" });
                Assert.Equal(("//a\r\n//b", "frame1"), (e.Field<TextBox>("txtXPath").Text, e.Field<TextBox>("txtFrame").Text));
            }, ok: false);
            Ui.WaitUntil(() => editor.IsDisposed);
            Assert.DoesNotContain(API.SetXPath?.GetInvocationList() ?? new System.Delegate[0], d => d.Target == editor);
            API.SetXPath?.Invoke("frame2", new List<string> { "//c" });
            Assert.Equal("frame1", Ui.Run(() => editor.Field<TextBox>("txtFrame").Text));
        }

        static IEnumerable<Control> Controls(Control c)
        {
            return c.Controls.Cast<Control>().SelectMany(x => Controls(x).Prepend(x));
        }
    }
}
