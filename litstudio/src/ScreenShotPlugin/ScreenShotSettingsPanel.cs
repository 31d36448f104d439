/*
 * Binds a ScreenShotActivity to a WinForms editor panel. SetActivity copies the activity's format,
 * temp-path flag, capture mode, name, phone config, path variable and element locator into the
 * controls, and SaveUI writes them back. The constructor registers SaveUI as the SaveActivity
 * delegate. The two capture-mode radio buttons share one CheckedChanged handler that enables the
 * element locator only for area capture. SetActivity has to run before SaveUI, because SaveUI
 * writes into the activity that SetActivity stored.
 */
namespace ScreenShotPlugin
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ElementEditor;
    using litphone;
    using litsdk;

    internal class ScreenShotSettingsPanel : ILitUI
    {
        /// <summary>
        /// Set by SetActivity and written by SaveUI; both use the same reference, so edits land on
        /// the object that was passed in.
        /// </summary>
        private ScreenShotActivity activity;
        private IContainer components;
        private Label lblNotice;
        private CheckBox ckbTemp;
        private Label lblFormat;
        private Label lblSavePath;
        private Label lblLocatorMethod;
        private Label lblType;
        private RadioButton rbFullScreen;
        private RadioButton rbScreenShotArea;
        /// <summary>
        /// Holds the three format buttons so they form their own radio group; choosing a format
        /// does not clear the capture-mode choice in Panel1.
        /// </summary>
        private Panel formatPanel;
        private RadioButton rbPng;
        private RadioButton rbJpeg;
        private RadioButton rbBmp;
        private SelectVarName selectVar;
        private ComboBox cmbPhoneConfig;
        private Label lblPhoneConfig;
        private Label lblScreenShotResolution;
        private ElementEditorPanel locateElementControl;

        public ScreenShotSettingsPanel()
        {
            InitializeComponent();
            this.selectVar.ShowVarName(true, false, false, false);
            // The base panel invokes this delegate to write the controls back into the activity.
            SaveActivity = new Action(SaveUI);
            // The list is filled here, before SetActivity assigns cmbPhoneConfig.Text, because a
            // DropDownList combo can only show a name that is already one of its items.
            PhoneLoad.SetComboBox(this.cmbPhoneConfig);
        }

        public override string ActivityType =>
            "TAKE_PHONE_SCREENSHOT";

        public override void SetActivity(Activity activity)
        {
            // The argument must be a ScreenShotActivity, or the next line throws on a null
            // activity.
            this.activity = activity as ScreenShotActivity;
            // The format must match "PNG", "JPEG" or "BMP" exactly; any other value leaves every
            // format button as it was.
            string imageFormat = this.activity.ImageFormat;
            if (imageFormat != "PNG")
            {
                if (imageFormat != "JPEG")
                {
                    if (imageFormat == "BMP")
                    {
                        this.rbBmp.Checked = true;
                    }
                }
                else
                {
                    this.rbJpeg.Checked = true;
                }
            }
            else
            {
                this.rbPng.Checked = true;
            }
            this.ckbTemp.Checked = this.activity.UseTempPath;
            // Setting Checked raises OnScreenShotTypeCheckedChanged, so the locator's enabled
            // state follows the stored FullScreen flag.
            if (this.activity.FullScreen)
            {
                // SetActivity always checks one of the two mode buttons, so SaveUI's FullScreen
                // value reflects a real choice.
                this.rbFullScreen.Checked = true;
            }
            else
            {
                this.rbScreenShotArea.Checked = true;
            }
            // tbActivityName is not declared here and comes from the base panel.
            this.tbActivityName.Text = this.activity.Name;
            this.cmbPhoneConfig.Text = this.activity.PhoneConfigName;
            this.selectVar.VarName = this.activity.SaveFilePathVarName;
            // The element type is set before its data, matching the order used in
            // InitializeComponent.
            this.locateElementControl.SetElementType(this.activity.ElementBy);
            this.locateElementControl.SetElementData(this.activity.ElementData);
        }

        private void OnScreenShotTypeCheckedChanged(object sender, EventArgs e)
        {
            // The element locator is only editable when an area screenshot is chosen.
            this.locateElementControl.Enabled = this.rbScreenShotArea.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended while controls are added and configured, then resumed so the
        /// positions apply in one pass. rbFullScreen and rbScreenShotArea sit directly in Panel1,
        /// so they act as one group, apart from the format group.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblNotice = new Label();
            this.ckbTemp = new CheckBox();
            this.lblFormat = new Label();
            this.lblSavePath = new Label();
            this.lblLocatorMethod = new Label();
            this.lblType = new Label();
            this.rbFullScreen = new RadioButton();
            this.rbScreenShotArea = new RadioButton();
            this.formatPanel = new Panel();
            this.rbPng = new RadioButton();
            this.rbJpeg = new RadioButton();
            this.rbBmp = new RadioButton();
            this.selectVar = new litsdk.SelectVarName();
            this.cmbPhoneConfig = new ComboBox();
            this.lblPhoneConfig = new Label();
            this.lblScreenShotResolution = new Label();
            this.locateElementControl = new ElementEditorPanel();
            ((ISupportInitialize)this.scActivityUI).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.formatPanel.SuspendLayout();
            base.SuspendLayout();
            this.scActivityUI.Panel1.Controls.Add(this.locateElementControl);
            this.scActivityUI.Panel1.Controls.Add(this.lblScreenShotResolution);
            this.scActivityUI.Panel1.Controls.Add(this.cmbPhoneConfig);
            this.scActivityUI.Panel1.Controls.Add(this.lblPhoneConfig);
            this.scActivityUI.Panel1.Controls.Add(this.lblNotice);
            this.scActivityUI.Panel1.Controls.Add(this.ckbTemp);
            this.scActivityUI.Panel1.Controls.Add(this.lblFormat);
            this.scActivityUI.Panel1.Controls.Add(this.lblSavePath);
            this.scActivityUI.Panel1.Controls.Add(this.lblLocatorMethod);
            this.scActivityUI.Panel1.Controls.Add(this.lblType);
            this.scActivityUI.Panel1.Controls.Add(this.rbFullScreen);
            this.scActivityUI.Panel1.Controls.Add(this.rbScreenShotArea);
            this.scActivityUI.Panel1.Controls.Add(this.formatPanel);
            this.scActivityUI.Panel1.Controls.Add(this.selectVar);
            this.lblNotice.ForeColor = Color.Green;
            this.lblNotice.Location = new System.Drawing.Point(0x57, 0xc4);
            this.lblNotice.Name = "lblNotice";
            this.lblNotice.Size = new System.Drawing.Size(0x1cd, 0x22);
            this.lblNotice.TabIndex = 0x20;
            this.lblNotice.Text = "";
            this.ckbTemp.AutoSize = true;
            this.ckbTemp.Location = new System.Drawing.Point(0x11e, 0xa7);
            this.ckbTemp.Name = "ckb_Temp";
            this.ckbTemp.Size = new System.Drawing.Size(0x9c, 0x10);
            this.ckbTemp.TabIndex = 0x1f;
            this.ckbTemp.Text = "临时目录";
            this.ckbTemp.UseVisualStyleBackColor = true;
            this.lblFormat.AutoSize = true;
            this.lblFormat.Location = new System.Drawing.Point(0x19, 0x4d);
            this.lblFormat.Name = "lblFormat";
            this.lblFormat.Size = new System.Drawing.Size(0x35, 12);
            this.lblFormat.TabIndex = 30;
            this.lblFormat.Text = "格式:";
            this.lblFormat.Visible = false;
            this.lblSavePath.AutoSize = true;
            this.lblSavePath.Location = new System.Drawing.Point(0x19, 0x31);
            this.lblSavePath.Name = "lblSavePath";
            this.lblSavePath.Size = new System.Drawing.Size(0x35, 12);
            this.lblSavePath.TabIndex = 0x16;
            this.lblSavePath.Text = "储存到:";
            this.lblLocatorMethod.AutoSize = true;
            this.lblLocatorMethod.Location = new System.Drawing.Point(0x19, 0x86);
            this.lblLocatorMethod.Name = "lblLocatorMethed";
            this.lblLocatorMethod.Size = new System.Drawing.Size(0x35, 12);
            this.lblLocatorMethod.TabIndex = 0x17;
            this.lblLocatorMethod.Text = "元素定位器：";
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(0x19, 0xa9);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(0x35, 12);
            this.lblType.TabIndex = 0x18;
            this.lblType.Text = "截屏类型：";
            this.rbFullScreen.AutoSize = true;
            this.rbFullScreen.Location = new System.Drawing.Point(0xd8, 0x2f);
            this.rbFullScreen.Name = "ckbFullScreen";
            this.rbFullScreen.Size = new System.Drawing.Size(0x5f, 0x10);
            this.rbFullScreen.TabIndex = 0x19;
            this.rbFullScreen.TabStop = true;
            this.rbFullScreen.Text = "全屏";
            this.rbFullScreen.UseVisualStyleBackColor = true;
            this.rbFullScreen.CheckedChanged += new EventHandler(this.OnScreenShotTypeCheckedChanged);
            this.rbScreenShotArea.AutoSize = true;
            this.rbScreenShotArea.Location = new System.Drawing.Point(0x5b, 0x2f);
            this.rbScreenShotArea.Name = "ckbScreenShotSize";
            this.rbScreenShotArea.Size = new System.Drawing.Size(0x5f, 0x10);
            this.rbScreenShotArea.TabIndex = 0x1a;
            this.rbScreenShotArea.TabStop = true;
            this.rbScreenShotArea.Text = "截图区域";
            this.rbScreenShotArea.UseVisualStyleBackColor = true;
            this.rbScreenShotArea.CheckedChanged += new EventHandler(this.OnScreenShotTypeCheckedChanged);
            this.formatPanel.Controls.Add(this.rbPng);
            this.formatPanel.Controls.Add(this.rbJpeg);
            this.formatPanel.Controls.Add(this.rbBmp);
            this.formatPanel.Location = new System.Drawing.Point(0x5b, 0x80);
            this.formatPanel.Name = "panel1";
            this.formatPanel.Size = new System.Drawing.Size(150, 0x17);
            this.formatPanel.TabIndex = 0x1b;
            this.rbPng.AutoSize = true;
            this.rbPng.Location = new System.Drawing.Point(4, 4);
            this.rbPng.Name = "PNG";
            this.rbPng.Size = new System.Drawing.Size(0x29, 0x10);
            this.rbPng.TabIndex = 1;
            this.rbPng.TabStop = true;
            this.rbPng.Text = "PNG";
            this.rbPng.UseVisualStyleBackColor = true;
            this.rbJpeg.AutoSize = true;
            this.rbJpeg.Location = new System.Drawing.Point(0x33, 4);
            this.rbJpeg.Name = "JPEG";
            this.rbJpeg.Size = new System.Drawing.Size(0x29, 0x10);
            this.rbJpeg.TabIndex = 1;
            this.rbJpeg.TabStop = true;
            this.rbJpeg.Text = "JPEG";
            this.rbJpeg.UseVisualStyleBackColor = true;
            this.rbBmp.AutoSize = true;
            this.rbBmp.Location = new System.Drawing.Point(0x62, 4);
            this.rbBmp.Name = "BMP";
            this.rbBmp.Size = new System.Drawing.Size(0x29, 0x10);
            this.rbBmp.TabIndex = 1;
            this.rbBmp.TabStop = true;
            this.rbBmp.Text = "BMP";
            this.rbBmp.UseVisualStyleBackColor = true;
            this.selectVar.Location = new System.Drawing.Point(0x5b, 0xa5);
            this.selectVar.Name = "SelectVar";
            this.selectVar.Size = new System.Drawing.Size(0xb0, 0x17);
            this.selectVar.TabIndex = 0x1c;
            this.selectVar.VarName = "";
            this.cmbPhoneConfig.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbPhoneConfig.FormattingEnabled = true;
            this.cmbPhoneConfig.Location = new System.Drawing.Point(0x5b, 0xe);
            this.cmbPhoneConfig.Name = "cmbPhoneConfig";
            this.cmbPhoneConfig.Size = new System.Drawing.Size(0xbd, 20);
            this.cmbPhoneConfig.TabIndex = 0x23;
            this.lblPhoneConfig.AutoSize = true;
            this.lblPhoneConfig.Location = new System.Drawing.Point(0x19, 0x12);
            this.lblPhoneConfig.Name = "lblPhoneConfig";
            this.lblPhoneConfig.Size = new System.Drawing.Size(0x35, 12);
            this.lblPhoneConfig.TabIndex = 0x22;
            this.lblPhoneConfig.Text = "设备配置:";
            this.lblScreenShotResolution.AutoSize = true;
            this.lblScreenShotResolution.ForeColor = Color.Green;
            this.lblScreenShotResolution.Location = new System.Drawing.Point(0x11e, 0x12);
            this.lblScreenShotResolution.Name = "lblScreenShotResolution";
            this.lblScreenShotResolution.Size = new System.Drawing.Size(0xdd, 12);
            this.lblScreenShotResolution.TabIndex = 39;
            this.lblScreenShotResolution.Text = "手机截屏分辨率:1944*1082";
            this.locateElementControl.SetElementType("");
            this.locateElementControl.SetElementData("");
            this.locateElementControl.Location = new System.Drawing.Point(0x59, 0x4a);
            this.locateElementControl.Name = "LocateElementControl";
            this.locateElementControl.Size = new System.Drawing.Size(0x1bb, 0x2a);
            this.locateElementControl.TabIndex = 40;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = "CustomPluginActivity";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize)this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.formatPanel.ResumeLayout(false);
            this.formatPanel.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Copies every control back into the stored activity and overwrites earlier values. The
        /// name is trimmed, so " Shot 1 " is saved as "Shot 1".
        /// </summary>
        private void SaveUI()
        {
            this.activity.FullScreen = this.rbFullScreen.Checked;
            this.activity.Name = this.tbActivityName.Text.Trim();
            this.activity.UseTempPath = this.ckbTemp.Checked;
            this.activity.PhoneConfigName = this.cmbPhoneConfig.Text;
            this.activity.SaveFilePathVarName = this.selectVar.VarName;
            this.activity.ElementBy = this.locateElementControl.GetElementType();
            this.activity.ElementData = this.locateElementControl.GetElementData();
            // If no format button is checked, ImageFormat keeps its previous value.
            if (this.rbJpeg.Checked)
            {
                this.activity.ImageFormat = "JPEG";
            }
            else if (this.rbBmp.Checked)
            {
                this.activity.ImageFormat = "BMP";
            }
            else if (this.rbPng.Checked)
            {
                this.activity.ImageFormat = "PNG";
            }
        }
    }
}
