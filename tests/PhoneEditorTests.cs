using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Windows.Forms;
using ElementEditor;
using litcore;
using litphone;
using litsdk;
using Xunit;

namespace tests
{
    public class PhoneEditorTests
    {
        /// <summary>
        /// The designer with two phone connectors, p1 and p2, in the open design.
        /// </summary>
        static Project Design(string host1 = "", string host2 = "")
        {
            Project project = Ui.Get<Project>(Editors.Designer(Editors.Var("n", VariableType.整数), Editors.Var("s", VariableType.文本)), "project");
            project.Nodes.Add(new Node { Activity = new ConnectActivity { ConfigName = "p1", Host = host1 } });
            project.Nodes.Add(new Node { Activity = new ConnectActivity { ConfigName = "p2", Host = host2 } });
            return project;
        }

        [Fact]
        public void ConnectorEditorSavesAndCopiesTheDefaultAddress()
        {
            Design();
            var step = new ConnectActivity { ConfigName = "old", PhoneType = PhoneType.IOS };
            Editors.Edit(step, editor =>
            {
                Assert.Equal("old", editor.Field<TextBox>("tbConfigName").Text);
                Assert.Equal(1, editor.Field<ComboBox>("cbPhoneType").SelectedIndex);
                Ui.Call(editor, "llCopyHost_LinkClicked", null, null);
                editor.Field<ComboBox>("cbPhoneType").SelectedIndex = 0;
                foreach (var (box, text) in new[] { ("tbConfigName", " phone "), ("tbPort", "8200"), ("tbDeviceName", "emulator-5554"), ("tbPlatformVersion", "11"), ("tbAppPackage", "com.shop"), ("tbAppActivity", ".Main"), ("tbActivityName", "connect") })
                {
                    editor.Field<TextBox>(box).Text = text;
                }
            });
            Assert.Equal(new[] { "phone", "http://127.0.0.1:4723/wd/hub/", "8200", "emulator-5554", "11", "com.shop", ".Main", "connect" },
                new[] { step.ConfigName, step.Host, step.Port, step.DeviceName, step.PlatformVersion, step.AppPackage, step.AppActivity, step.Name });
            Assert.Equal(PhoneType.Android, step.PhoneType);
        }

        [Fact]
        public void StartAppEditorListsConnectorsAndReadsTheForegroundApp()
        {
            int port = Ui.FreePort();
            var server = Process.Start(new ProcessStartInfo("python3", $"appium/appium_server.py --port {port} --package com.shop --activity .Cart")
            { WorkingDirectory = Ui.Stubs(), UseShellExecute = false, RedirectStandardError = true });
            server.BeginErrorReadLine();
            try
            {
                Design($"http://127.0.0.1:{port}/wd/hub/", $"http://127.0.0.1:{Ui.FreePort()}/wd/hub/");
                var step = new StartActivity { PhoneConfigName = "p1", Sleep = 5 };
                Ui.WaitUntil(() => { try { new TcpClient("127.0.0.1", port).Close(); return true; } catch (SocketException) { return false; } });
                Editors.Edit(step, editor =>
                {
                    Assert.Equal(new[] { "p1", "p2" }, editor.Field<ComboBox>("cbPhoneConfig").Items.Cast<string>());
                    Assert.Equal("p1", editor.Field<ComboBox>("cbPhoneConfig").Text);
                    Assert.Equal("APP包名称：", editor.Field<TextBox>("tbPackageName").Caption());
                    Ui.Call(editor, "linkLabel1_LinkClicked", null, null);
                    Ui.Call(editor, "linkLabel2_LinkClicked", null, null);
                    editor.Field<NumericUpDown>("nudSleep").Value = 7;
                    editor.Field<TextBox>("tbActivityName").Text = "open shop";
                });
                Assert.Equal(new[] { "p1", "com.shop", ".Cart", "open shop" }, new[] { step.PhoneConfigName, step.AppPackage, step.AppActivity, step.Name });
                Assert.Equal(7, step.Sleep);

                // p2's address has no server behind it.
                var other = Ui.Run(() => new PhoneActivities.StartActivityUI());
                Ui.Run(() => other.SetActivity(new StartActivity { PhoneConfigName = "p2" }));
                Ui.Post(() => Ui.Call(other, "linkLabel1_LinkClicked", null, null));
                Assert.Equal("连接获取设备信息，设置手机配置是否有误", Ui.CloseMessageBox());
                Ui.Run(() => other.Dispose());
            }
            finally
            {
                server.Kill();
            }
        }

        [Fact]
        public void FileTransferEditorSavesDirectionAndPaths()
        {
            Design();
            var step = new FileTransferActivity { PhoneConfigName = "p1", Pc2Phone = false, PcPath = "/tmp/a" };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<RadioButton>("radPhoneToPC").Checked);
                Assert.Equal("/tmp/a", editor.Field<TextBox>("tbPCPath").Text);
                editor.Field<ComboBox>("cbPhoneConfig").SelectedItem = "p2";
                editor.Field<RadioButton>("radPCToPhone").Checked = true;
                editor.Field<TextBox>("tbPhonePath").Text = "/sdcard/Download";
                editor.Field<TextBox>("tbActivityName").Text = "push";
            });
            Assert.Equal(new[] { "p2", "/tmp/a", "/sdcard/Download", "push" }, new[] { step.PhoneConfigName, step.PcPath, step.PhonePath, step.Name });
            Assert.True(step.Pc2Phone);
        }

        [Fact]
        public void ClickEditorSavesTargetAndBindsBothCoordinateButtons()
        {
            Design();
            var step = new ClickActivity { PhoneConfigName = "p1", ClickType = ClickType.LongClick, ClickElement = false };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<RadioButton>("rdLongClick").Checked);
                Assert.True(editor.Field<Panel>("pnlPosition").Visible);
                editor.Field<InsertVarName>("insertVarNameX").Insert("n");
                editor.Field<InsertVarName>("insertVarNameY").Insert("s");
                editor.Field<RadioButton>("rdDoubleClick").Checked = true;
                editor.Field<RadioButton>("rdElement").Checked = true;
                editor.Field<ElementEditorPanel>("elementEditor").SetElementType("xpath");
                editor.Field<ElementEditorPanel>("elementEditor").SetElementData("//button");
                editor.Field<NumericUpDown>("nudSleep").Value = 3;
                editor.Field<TextBox>("tbActivityName").Text = "tap";
            });
            Assert.Equal(new[] { "{$n}", "{$s}", "xpath", "//button", "tap" }, new[] { step.ClickPosX, step.ClickPosY, step.ElementBy, step.ElementData, step.Name });
            Assert.Equal(ClickType.DoubleClick, step.ClickType);
            Assert.True(step.ClickElement);
            Assert.Equal(3, step.Sleep);
        }

        [Fact]
        public void InfoEditorLoadsAndSavesItsStep()
        {
            Design();
            var step = new InfoActivity { PhoneConfigName = "p2", InfoType = InfoType.Contact, SaveVarName = "n", Name = "old" };
            Editors.Edit(step, editor =>
            {
                Assert.Equal("p2", editor.Field<ComboBox>("cbPhoneConfig").Text);
                Assert.True(editor.Field<RadioButton>("rbContact").Checked);
                Assert.Equal("n", editor.Field<SelectVarName>("svnSaveVar").VarName);
                Assert.Equal("old", editor.Field<TextBox>("tbActivityName").Text);
                editor.Field<RadioButton>("rbSms").Checked = true;
                editor.Field<SelectVarName>("svnSaveVar").VarName = "s";
                editor.Field<TextBox>("tbActivityName").Text = "sms";
            });
            Assert.Equal(new[] { "p2", "s", "sms" }, new[] { step.PhoneConfigName, step.SaveVarName, step.Name });
            Assert.Equal(InfoType.Sms, step.InfoType);
        }

        [Fact]
        public void SlideEditorLoadsAndSavesItsStep()
        {
            Design();
            var step = new SlideActivity { PhoneConfigName = "p1", FullScreen = false, Direct = false, SlideType = SlideType.Drag, ElementBy = "id", ElementData = "list", StartX = "10", StartOffset = 20, Sleep = 2 };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<RadioButton>("rbElement").Checked);
                Assert.True(editor.Field<ElementEditorPanel>("elementEditor").Enabled);
                Assert.Equal("list", editor.Field<ElementEditorPanel>("elementEditor").GetElementData());
                Assert.True(editor.Field<RadioButton>("rbDrag").Checked);
                Assert.True(editor.Field<Panel>("pnlCoordinates").Visible);
                Assert.Equal("10", editor.Field<TextBox>("tbStartX").Text);
                Assert.Equal(20, editor.Field<NumericUpDown>("nudStartOffset").Value);
                editor.Field<RadioButton>("rbFullScreen").Checked = true;
                Assert.False(editor.Field<ElementEditorPanel>("elementEditor").Enabled);
                editor.Field<RadioButton>("rbDirect").Checked = true;
                editor.Field<RadioButton>("rbSwap").Checked = true;
                editor.Field<TextBox>("tbEndY").Text = "{$n}";
                editor.Field<NumericUpDown>("nudSleep").Value = 4;
                editor.Field<TextBox>("tbActivityName").Text = "swipe";
            });
            Assert.Equal(new[] { "p1", "10", "{$n}", "swipe" }, new[] { step.PhoneConfigName, step.StartX, step.EndY, step.Name });
            Assert.True(step.FullScreen && step.Direct);
            Assert.Equal(SlideType.Swap, step.SlideType);
            Assert.Equal(4, step.Sleep);
        }

        [Fact]
        public void ScreenShotEditorLoadsAndSavesItsStep()
        {
            Design();
            var step = new ScreenShotActivity { PhoneConfigName = "p1", ImageFormat = "BMP", FullScreen = false, ElementBy = "id", ElementData = "logo", SaveFilePathVarName = "s" };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<RadioButton>("rbBmp").Checked);
                Assert.True(editor.Field<ElementEditorPanel>("locateElementControl").Enabled);
                Assert.Equal("id", editor.Field<ElementEditorPanel>("locateElementControl").GetElementType());
                editor.Field<RadioButton>("rbJpeg").Checked = true;
                editor.Field<RadioButton>("rbFullScreen").Checked = true;
                editor.Field<CheckBox>("ckbTemp").Checked = true;
                editor.Field<ComboBox>("cmbPhoneConfig").SelectedItem = "p2";
                editor.Field<TextBox>("tbActivityName").Text = "shot";
            });
            Assert.Equal(new[] { "JPEG", "p2", "s", "logo", "shot" }, new[] { step.ImageFormat, step.PhoneConfigName, step.SaveFilePathVarName, step.ElementData, step.Name });
            Assert.True(step.FullScreen && step.UseTempPath);
        }

        [Fact]
        public void SystemKeyEditorSavesTheStepsName()
        {
            Design();
            var step = new SysKeyCode { PhoneConfigName = "p1", KeyCode = KeyCodeType.Mouse };
            Editors.Edit(step, editor =>
            {
                Assert.True(editor.Field<RadioButton>("rbMouse").Checked);
                Assert.Equal("p1", editor.Field<ComboBox>("cbDeviceConfig").Text);
                editor.Field<RadioButton>("rbOther").Checked = true;
                editor.Field<TextBox>("tbActivityName").Text = "back";
            });
            Assert.Equal(KeyCodeType.HistoryBack, step.KeyCode);
            Assert.Equal("back", step.Name);
        }
    }
}
