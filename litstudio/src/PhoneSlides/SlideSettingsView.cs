/*
 * Edits a SlideActivity through a WinForms settings panel. The constructor builds the controls,
 * fills the phone list and binds each coordinate text box to its InsertVarName control, then
 * points SaveActivity at Save. SetActivity copies the activity's fields into the controls and Save
 * copies them back, so SetActivity must run first or Save has no activity to write into. The
 * radio-button handlers enable the element editor only in element mode, and show either the
 * coordinate panel or the start-offset box, depending on the chosen mode.
 */
namespace PhoneSlides
{
    using App.Startup;
    using ElementEditor;
    using litphone;
    using litsdk;
    using StringResources;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class SlideSettingsView : ILitUI
    {
        /// <summary>
        /// The activity being edited, set by SetActivity; SetActivity reads its values from it and
        /// Save writes them back to it.
        /// </summary>
        private SlideActivity slideActivity;
        private IContainer components;
        private ElementEditorPanel elementEditor;
        private Label lblElement;
        private Label lblPhoneHint;
        private ComboBox cbPhoneConfig;
        private Label lblPhone;
        private RadioButton rbFullScreen;
        private RadioButton rbElement;
        private RadioButton rbCoordinates;
        private RadioButton rbDirect;
        private RadioButton rbDrag;
        private RadioButton rbCamera;
        private RadioButton rbSwap;
        private RadioButton rbPoint;
        private Label lblSlideType;
        private Label lblMode;
        private Label lblArea;
        private TextBox tbEndY;
        private TextBox tbStartY;
        private TextBox tbEndX;
        private TextBox tbStartX;
        private Label lblStartY;
        private Label lblEndY;
        private Label lblEndX;
        private Label lblStartX;
        private InsertVarName varEndY;
        private InsertVarName varStartY;
        private InsertVarName varEndX;
        private InsertVarName varStartX;
        private Panel pnlCoordinates;
        private Panel pnlMode;
        private Panel pnlArea;
        private NumericUpDown nudStartOffset;
        private Label lblOffsetUnit;
        private Label lblStartOffset;
        private Label lblSleep;
        private NumericUpDown nudSleep;
        private Label lblSleepHint;

        public SlideSettingsView()
        {
            Bootstrapper.Initialize();
            this.InitializeComponent();
            // Fills the phone list before SetActivity assigns cbPhoneConfig.Text. The box is a
            // DropDownList, so that text can only select an item already in this list.
            PhoneLoad.SetComboBox(this.cbPhoneConfig);
            // Each InsertVarName is bound to the text box beside it, and all four coordinates use
            // the same three flags.
            this.varStartX.ShowVarName(true, false, true, this.tbStartX);
            this.varStartY.ShowVarName(true, false, true, this.tbStartY);
            this.varEndX.ShowVarName(true, false, true, this.tbEndX);
            this.varEndY.ShowVarName(true, false, true, this.tbEndY);
            // The host calls SaveActivity to store the edits, so it runs Save.
            this.SaveActivity = new Action(this.Save);
        }

        public override string ActivityType
        {
            get
            {
                return StringTable.j4r2aovKf2(7336);
            }
        }

        public override void SetActivity(Activity activity)
        {
            this.slideActivity = activity as SlideActivity;
            this.cbPhoneConfig.Text = this.slideActivity.PhoneConfigName;
            // Each radio pair is set from one bool: one button gets the value and the other its
            // negation. Exactly one button of each pair ends up checked, and its CheckedChanged
            // handler updates the element editor or the coordinate panel.
            this.rbFullScreen.Checked = this.slideActivity.FullScreen;
            this.rbElement.Checked = !this.slideActivity.FullScreen;
            this.rbDirect.Checked = this.slideActivity.Direct;
            this.rbCoordinates.Checked = !this.slideActivity.Direct;
            this.elementEditor.SetElementType(this.slideActivity.ElementBy);
            this.elementEditor.SetElementData(this.slideActivity.ElementData);
            // There is no default case, so any other SlideType value leaves the four slide-type
            // buttons as they were.
            switch (this.slideActivity.SlideType)
            {
                case SlideType.Camera:
                    this.rbCamera.Checked = true;
                    break;
                case SlideType.Drag:
                    this.rbDrag.Checked = true;
                    break;
                case SlideType.Point:
                    this.rbPoint.Checked = true;
                    break;
                case SlideType.Swap:
                    this.rbSwap.Checked = true;
                    break;
            }
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum.
            // Here that range is 0..99 for StartOffset and 0..1000000 for Sleep.
            this.nudStartOffset.Value = this.slideActivity.StartOffset;
            this.nudSleep.Value = this.slideActivity.Sleep;
            this.tbStartX.Text = this.slideActivity.StartX;
            this.tbStartY.Text = this.slideActivity.StartY;
            this.tbEndX.Text = this.slideActivity.EndX;
            this.tbEndY.Text = this.slideActivity.EndY;
            this.tbActivityName.Text = this.slideActivity.Name;
        }

        /// <summary>
        /// Each handler acts only when its own button becomes checked. Buttons in the same panel
        /// uncheck each other, so the partner's handler covers the opposite state.
        /// </summary>
        private void rbFullScreen_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbFullScreen.Checked)
            {
                this.elementEditor.Enabled = false;
            }
        }

        private void rbElement_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbElement.Checked)
            {
                this.elementEditor.Enabled = true;
            }
        }

        /// <summary>
        /// Direct mode hides the four coordinate boxes and shows the start offset instead;
        /// rbCoordinates_CheckedChanged reverses both.
        /// </summary>
        private void rbDirect_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbDirect.Checked)
            {
                this.pnlCoordinates.Visible = false;
                this.lblStartOffset.Visible = this.nudStartOffset.Visible = true;
            }
        }

        private void rbCoordinates_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbCoordinates.Checked)
            {
                this.pnlCoordinates.Visible = true;
                this.lblStartOffset.Visible = this.nudStartOffset.Visible = false;
            }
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
        /// pnlArea and pnlMode each hold one radio pair, so the two pairs toggle separately from
        /// each other and from the four slide-type buttons placed directly in Panel1.
        /// nudStartOffset defaults to 10.
        /// </summary>
        private void InitializeComponent()
        {
            this.elementEditor = new ElementEditorPanel();
            this.lblElement = new Label();
            this.lblPhoneHint = new Label();
            this.cbPhoneConfig = new ComboBox();
            this.lblPhone = new Label();
            this.lblArea = new Label();
            this.lblMode = new Label();
            this.rbPoint = new RadioButton();
            this.rbSwap = new RadioButton();
            this.rbElement = new RadioButton();
            this.rbFullScreen = new RadioButton();
            this.lblSlideType = new Label();
            this.rbDirect = new RadioButton();
            this.rbCoordinates = new RadioButton();
            this.rbCamera = new RadioButton();
            this.rbDrag = new RadioButton();
            this.lblStartX = new Label();
            this.lblStartY = new Label();
            this.lblEndX = new Label();
            this.lblEndY = new Label();
            this.tbStartX = new TextBox();
            this.tbEndX = new TextBox();
            this.tbStartY = new TextBox();
            this.tbEndY = new TextBox();
            this.varStartX = new InsertVarName();
            this.varEndX = new InsertVarName();
            this.varStartY = new InsertVarName();
            this.varEndY = new InsertVarName();
            this.pnlCoordinates = new Panel();
            this.pnlArea = new Panel();
            this.pnlMode = new Panel();
            this.lblStartOffset = new Label();
            this.nudStartOffset = new NumericUpDown();
            this.lblOffsetUnit = new Label();
            this.lblSleep = new Label();
            this.nudSleep = new NumericUpDown();
            this.lblSleepHint = new Label();
            ((ISupportInitialize)this.scActivityUI).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.pnlCoordinates.SuspendLayout();
            this.pnlArea.SuspendLayout();
            this.pnlMode.SuspendLayout();
            ((ISupportInitialize)this.nudStartOffset).BeginInit();
            ((ISupportInitialize)this.nudSleep).BeginInit();
            base.SuspendLayout();
            this.scActivityUI.Panel1.Controls.Add(this.nudSleep);
            this.scActivityUI.Panel1.Controls.Add(this.lblSleepHint);
            this.scActivityUI.Panel1.Controls.Add(this.lblSleep);
            this.scActivityUI.Panel1.Controls.Add(this.nudStartOffset);
            this.scActivityUI.Panel1.Controls.Add(this.pnlMode);
            this.scActivityUI.Panel1.Controls.Add(this.pnlArea);
            this.scActivityUI.Panel1.Controls.Add(this.pnlCoordinates);
            this.scActivityUI.Panel1.Controls.Add(this.rbDrag);
            this.scActivityUI.Panel1.Controls.Add(this.rbCamera);
            this.scActivityUI.Panel1.Controls.Add(this.rbSwap);
            this.scActivityUI.Panel1.Controls.Add(this.rbPoint);
            this.scActivityUI.Panel1.Controls.Add(this.elementEditor);
            this.scActivityUI.Panel1.Controls.Add(this.lblSlideType);
            this.scActivityUI.Panel1.Controls.Add(this.lblMode);
            this.scActivityUI.Panel1.Controls.Add(this.lblOffsetUnit);
            this.scActivityUI.Panel1.Controls.Add(this.lblStartOffset);
            this.scActivityUI.Panel1.Controls.Add(this.lblArea);
            this.scActivityUI.Panel1.Controls.Add(this.lblElement);
            this.scActivityUI.Panel1.Controls.Add(this.lblPhoneHint);
            this.scActivityUI.Panel1.Controls.Add(this.cbPhoneConfig);
            this.scActivityUI.Panel1.Controls.Add(this.lblPhone);
            this.elementEditor.SetElementType("");
            this.elementEditor.SetElementData("powered by LITGUI");
            this.elementEditor.Location = new Point(88, 82);
            this.elementEditor.Name = StringTable.j4r2aovKf2(4100);
            this.elementEditor.Size = new Size(484, 56);
            this.elementEditor.TabIndex = 58;
            this.lblElement.AutoSize = true;
            this.lblElement.Location = new Point(24, 82);
            this.lblElement.Name = StringTable.j4r2aovKf2(100);
            this.lblElement.Size = new Size(53, 12);
            this.lblElement.TabIndex = 57;
            this.lblElement.Text = StringTable.j4r2aovKf2(3954);
            this.lblPhoneHint.AutoSize = true;
            this.lblPhoneHint.ForeColor = Color.Green;
            this.lblPhoneHint.Location = new Point(280, 17);
            this.lblPhoneHint.Name = StringTable.j4r2aovKf2(276);
            this.lblPhoneHint.Size = new Size(221, 12);
            this.lblPhoneHint.TabIndex = 55;
            this.lblPhoneHint.Text = StringTable.j4r2aovKf2(3966);
            this.cbPhoneConfig.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPhoneConfig.FormattingEnabled = true;
            this.cbPhoneConfig.Location = new Point(85, 13);
            this.cbPhoneConfig.Name = StringTable.j4r2aovKf2(3694);
            this.cbPhoneConfig.Size = new Size(189, 20);
            this.cbPhoneConfig.TabIndex = 54;
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new Point(24, 17);
            this.lblPhone.Name = StringTable.j4r2aovKf2(124);
            this.lblPhone.Size = new Size(53, 12);
            this.lblPhone.TabIndex = 53;
            this.lblPhone.Text = StringTable.j4r2aovKf2(3732);
            this.lblArea.AutoSize = true;
            this.lblArea.Location = new Point(24, 54);
            this.lblArea.Name = StringTable.j4r2aovKf2(46);
            this.lblArea.Size = new Size(53, 12);
            this.lblArea.TabIndex = 57;
            this.lblArea.Text = StringTable.j4r2aovKf2(7384);
            this.lblMode.AutoSize = true;
            this.lblMode.Location = new Point(24, 152);
            this.lblMode.Name = StringTable.j4r2aovKf2(74);
            this.lblMode.Size = new Size(53, 12);
            this.lblMode.TabIndex = 57;
            this.lblMode.Text = StringTable.j4r2aovKf2(7396);
            this.rbPoint.AutoSize = true;
            this.rbPoint.Location = new Point(87, 184);
            this.rbPoint.Name = StringTable.j4r2aovKf2(7408);
            this.rbPoint.Size = new Size(47, 16);
            this.rbPoint.TabIndex = 60;
            this.rbPoint.TabStop = true;
            this.rbPoint.Text = StringTable.j4r2aovKf2(7422);
            this.rbPoint.UseVisualStyleBackColor = true;
            this.rbSwap.AutoSize = true;
            this.rbSwap.Location = new Point(144, 184);
            this.rbSwap.Name = StringTable.j4r2aovKf2(7430);
            this.rbSwap.Size = new Size(47, 16);
            this.rbSwap.TabIndex = 60;
            this.rbSwap.TabStop = true;
            this.rbSwap.Text = StringTable.j4r2aovKf2(7450);
            this.rbSwap.UseVisualStyleBackColor = true;
            this.rbElement.AutoSize = true;
            this.rbElement.Location = new Point(106, 8);
            this.rbElement.Name = StringTable.j4r2aovKf2(7458);
            this.rbElement.Size = new Size(71, 16);
            this.rbElement.TabIndex = 60;
            this.rbElement.TabStop = true;
            this.rbElement.Text = StringTable.j4r2aovKf2(7480);
            this.rbElement.UseVisualStyleBackColor = true;
            this.rbElement.CheckedChanged += new EventHandler(this.rbElement_CheckedChanged);
            this.rbFullScreen.AutoSize = true;
            this.rbFullScreen.Location = new Point(5, 8);
            this.rbFullScreen.Name = StringTable.j4r2aovKf2(7492);
            this.rbFullScreen.Size = new Size(71, 16);
            this.rbFullScreen.TabIndex = 60;
            this.rbFullScreen.TabStop = true;
            this.rbFullScreen.Text = StringTable.j4r2aovKf2(7520);
            this.rbFullScreen.UseVisualStyleBackColor = true;
            this.rbFullScreen.CheckedChanged += new EventHandler(this.rbFullScreen_CheckedChanged);
            this.lblSlideType.AutoSize = true;
            this.lblSlideType.Location = new Point(24, 185);
            this.lblSlideType.Name = StringTable.j4r2aovKf2(432);
            this.lblSlideType.Size = new Size(53, 12);
            this.lblSlideType.TabIndex = 57;
            this.lblSlideType.Text = StringTable.j4r2aovKf2(7532);
            this.rbDirect.AutoSize = true;
            this.rbDirect.Location = new Point(4, 6);
            this.rbDirect.Name = StringTable.j4r2aovKf2(7544);
            this.rbDirect.Size = new Size(59, 16);
            this.rbDirect.TabIndex = 60;
            this.rbDirect.TabStop = true;
            this.rbDirect.Text = StringTable.j4r2aovKf2(7564);
            this.rbDirect.UseVisualStyleBackColor = true;
            this.rbDirect.CheckedChanged += new EventHandler(this.rbDirect_CheckedChanged);
            this.rbCoordinates.AutoSize = true;
            this.rbCoordinates.Location = new Point(101, 6);
            this.rbCoordinates.Name = StringTable.j4r2aovKf2(7574);
            this.rbCoordinates.Size = new Size(59, 16);
            this.rbCoordinates.TabIndex = 60;
            this.rbCoordinates.TabStop = true;
            this.rbCoordinates.Text = StringTable.j4r2aovKf2(7598);
            this.rbCoordinates.UseVisualStyleBackColor = true;
            this.rbCoordinates.CheckedChanged += new EventHandler(this.rbCoordinates_CheckedChanged);
            this.rbCamera.AutoSize = true;
            this.rbCamera.Location = new Point(206, 184);
            this.rbCamera.Name = StringTable.j4r2aovKf2(7608);
            this.rbCamera.Size = new Size(47, 16);
            this.rbCamera.TabIndex = 60;
            this.rbCamera.TabStop = true;
            this.rbCamera.Text = StringTable.j4r2aovKf2(7624);
            this.rbCamera.UseVisualStyleBackColor = true;
            this.rbDrag.AutoSize = true;
            this.rbDrag.Location = new Point(270, 184);
            this.rbDrag.Name = StringTable.j4r2aovKf2(7632);
            this.rbDrag.Size = new Size(47, 16);
            this.rbDrag.TabIndex = 60;
            this.rbDrag.TabStop = true;
            this.rbDrag.Text = StringTable.j4r2aovKf2(7650);
            this.rbDrag.UseVisualStyleBackColor = true;
            this.lblStartX.AutoSize = true;
            this.lblStartX.Location = new Point(5, 9);
            this.lblStartX.Name = StringTable.j4r2aovKf2(228);
            this.lblStartX.Size = new Size(35, 12);
            this.lblStartX.TabIndex = 57;
            this.lblStartX.Text = StringTable.j4r2aovKf2(7658);
            this.lblStartY.AutoSize = true;
            this.lblStartY.Location = new Point(122, 10);
            this.lblStartY.Name = StringTable.j4r2aovKf2(1936);
            this.lblStartY.Size = new Size(35, 12);
            this.lblStartY.TabIndex = 57;
            this.lblStartY.Text = StringTable.j4r2aovKf2(7668);
            this.lblEndX.AutoSize = true;
            this.lblEndX.Location = new Point(237, 10);
            this.lblEndX.Name = StringTable.j4r2aovKf2(1952);
            this.lblEndX.Size = new Size(35, 12);
            this.lblEndX.TabIndex = 57;
            this.lblEndX.Text = StringTable.j4r2aovKf2(7678);
            this.lblEndY.AutoSize = true;
            this.lblEndY.Location = new Point(353, 10);
            this.lblEndY.Name = StringTable.j4r2aovKf2(1970);
            this.lblEndY.Size = new Size(35, 12);
            this.lblEndY.TabIndex = 57;
            this.lblEndY.Text = StringTable.j4r2aovKf2(7688);
            this.tbStartX.Location = new Point(44, 5);
            this.tbStartX.Name = StringTable.j4r2aovKf2(7698);
            this.tbStartX.Size = new Size(46, 21);
            this.tbStartX.TabIndex = 61;
            this.tbEndX.Location = new Point(274, 6);
            this.tbEndX.Name = StringTable.j4r2aovKf2(7718);
            this.tbEndX.Size = new Size(46, 21);
            this.tbEndX.TabIndex = 62;
            this.tbStartY.Location = new Point(160, 6);
            this.tbStartY.Name = StringTable.j4r2aovKf2(7734);
            this.tbStartY.Size = new Size(46, 21);
            this.tbStartY.TabIndex = 62;
            this.tbEndY.Location = new Point(392, 5);
            this.tbEndY.Name = StringTable.j4r2aovKf2(7754);
            this.tbEndY.Size = new Size(46, 21);
            this.tbEndY.TabIndex = 62;
            this.varStartX.Location = new Point(95, 7);
            this.varStartX.Name = StringTable.j4r2aovKf2(7770);
            this.varStartX.Size = new Size(16, 16);
            this.varStartX.TabIndex = 63;
            this.varEndX.Location = new Point(323, 8);
            this.varEndX.Name = StringTable.j4r2aovKf2(7790);
            this.varEndX.Size = new Size(16, 16);
            this.varEndX.TabIndex = 63;
            this.varStartY.Location = new Point(212, 8);
            this.varStartY.Name = StringTable.j4r2aovKf2(7806);
            this.varStartY.Size = new Size(16, 16);
            this.varStartY.TabIndex = 63;
            this.varEndY.Location = new Point(444, 6);
            this.varEndY.Name = StringTable.j4r2aovKf2(7826);
            this.varEndY.Size = new Size(16, 16);
            this.varEndY.TabIndex = 63;
            this.pnlCoordinates.Controls.Add(this.tbEndY);
            this.pnlCoordinates.Controls.Add(this.varEndY);
            this.pnlCoordinates.Controls.Add(this.lblStartX);
            this.pnlCoordinates.Controls.Add(this.varStartY);
            this.pnlCoordinates.Controls.Add(this.lblEndX);
            this.pnlCoordinates.Controls.Add(this.varEndX);
            this.pnlCoordinates.Controls.Add(this.lblEndY);
            this.pnlCoordinates.Controls.Add(this.varStartX);
            this.pnlCoordinates.Controls.Add(this.lblStartY);
            this.pnlCoordinates.Controls.Add(this.tbStartX);
            this.pnlCoordinates.Controls.Add(this.tbStartY);
            this.pnlCoordinates.Controls.Add(this.tbEndX);
            this.pnlCoordinates.Location = new Point(83, 177);
            this.pnlCoordinates.Name = StringTable.j4r2aovKf2(7842);
            this.pnlCoordinates.Size = new Size(469, 30);
            this.pnlCoordinates.TabIndex = 64;
            this.pnlArea.Controls.Add(this.rbElement);
            this.pnlArea.Controls.Add(this.rbFullScreen);
            this.pnlArea.Location = new Point(81, 44);
            this.pnlArea.Name = StringTable.j4r2aovKf2(4084);
            this.pnlArea.Size = new Size(208, 31);
            this.pnlArea.TabIndex = 65;
            this.pnlMode.Controls.Add(this.rbDirect);
            this.pnlMode.Controls.Add(this.rbCoordinates);
            this.pnlMode.Location = new Point(83, 144);
            this.pnlMode.Name = StringTable.j4r2aovKf2(7864);
            this.pnlMode.Size = new Size(200, 27);
            this.pnlMode.TabIndex = 66;
            this.lblStartOffset.AutoSize = true;
            this.lblStartOffset.Location = new Point(302, 152);
            this.lblStartOffset.Name = StringTable.j4r2aovKf2(7880);
            this.lblStartOffset.Size = new Size(53, 12);
            this.lblStartOffset.TabIndex = 57;
            this.lblStartOffset.Text = StringTable.j4r2aovKf2(7910);
            this.nudStartOffset.Location = new Point(359, 148);
            this.nudStartOffset.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
            this.nudStartOffset.Name = StringTable.j4r2aovKf2(7922);
            this.nudStartOffset.Size = new Size(41, 21);
            this.nudStartOffset.TabIndex = 67;
            this.nudStartOffset.Value = new decimal(new int[] { 10, 0, 0, 0 });
            this.lblOffsetUnit.AutoSize = true;
            this.lblOffsetUnit.Location = new Point(404, 153);
            this.lblOffsetUnit.Name = StringTable.j4r2aovKf2(2018);
            this.lblOffsetUnit.Size = new Size(11, 12);
            this.lblOffsetUnit.TabIndex = 57;
            this.lblOffsetUnit.Text = StringTable.j4r2aovKf2(7954);
            this.lblSleep.AutoSize = true;
            this.lblSleep.Location = new Point(24, 216);
            this.lblSleep.Name = StringTable.j4r2aovKf2(2000);
            this.lblSleep.Size = new Size(53, 12);
            this.lblSleep.TabIndex = 68;
            this.lblSleep.Text = StringTable.j4r2aovKf2(7960);
            this.nudSleep.Location = new Point(83, 214);
            this.nudSleep.Maximum = new decimal(new int[] { 1000000, 0, 0, 0 });
            this.nudSleep.Name = StringTable.j4r2aovKf2(4170);
            this.nudSleep.Size = new Size(79, 21);
            this.nudSleep.TabIndex = 70;
            this.lblSleepHint.AutoSize = true;
            this.lblSleepHint.ForeColor = Color.Green;
            this.lblSleepHint.Location = new Point(173, 218);
            this.lblSleepHint.Name = StringTable.j4r2aovKf2(7972);
            this.lblSleepHint.Size = new Size(149, 12);
            this.lblSleepHint.TabIndex = 69;
            this.lblSleepHint.Text = StringTable.j4r2aovKf2(4190);
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.Name = StringTable.j4r2aovKf2(7990);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize)this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.pnlCoordinates.ResumeLayout(false);
            this.pnlCoordinates.PerformLayout();
            this.pnlArea.ResumeLayout(false);
            this.pnlArea.PerformLayout();
            this.pnlMode.ResumeLayout(false);
            this.pnlMode.PerformLayout();
            ((ISupportInitialize)this.nudStartOffset).EndInit();
            ((ISupportInitialize)this.nudSleep).EndInit();
            base.ResumeLayout(false);
        }

        private void Save()
        {
            this.slideActivity.PhoneConfigName = this.cbPhoneConfig.Text;
            this.slideActivity.FullScreen = this.rbFullScreen.Checked;
            this.slideActivity.Direct = this.rbDirect.Checked;
            this.slideActivity.ElementBy = this.elementEditor.GetElementType();
            this.slideActivity.ElementData = this.elementEditor.GetElementData();
            // If none of the four slide-type buttons is checked, SlideType keeps the value it
            // already had.
            if (this.rbCamera.Checked)
            {
                this.slideActivity.SlideType = SlideType.Camera;
            }
            else if (this.rbDrag.Checked)
            {
                this.slideActivity.SlideType = SlideType.Drag;
            }
            else if (this.rbPoint.Checked)
            {
                this.slideActivity.SlideType = SlideType.Point;
            }
            else if (this.rbSwap.Checked)
            {
                this.slideActivity.SlideType = SlideType.Swap;
            }
            // Both numbers are written in every mode, so the start offset is saved even while
            // hidden in coordinate mode.
            this.slideActivity.StartOffset = (int) this.nudStartOffset.Value;
            this.slideActivity.Sleep = (int) this.nudSleep.Value;
            // The coordinates are stored as raw text and are not parsed or checked here.
            this.slideActivity.StartX = this.tbStartX.Text;
            this.slideActivity.StartY = this.tbStartY.Text;
            this.slideActivity.EndX = this.tbEndX.Text;
            this.slideActivity.EndY = this.tbEndY.Text;
            this.slideActivity.Name = this.tbActivityName.Text;
        }
    }
}
