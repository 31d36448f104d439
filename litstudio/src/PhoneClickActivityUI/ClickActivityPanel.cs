/*
 * Edits a ClickActivity in a settings panel. SetActivity copies the activity's phone config, click
 * type, target mode, element locator, coordinates, sleep and name into the controls.
 * SaveClickActivity, installed as SaveActivity by the constructor, copies them back into the same
 * object. The clickActivity field is their only shared state, so SetActivity must run before any
 * save. The target radios switch between the element editor and the coordinate panel, which share
 * one spot on screen.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ElementEditor;
using litphone;
using litsdk;

namespace PhoneClickActivityUI
{
	internal class ClickActivityPanel : ILitUI
	{
		/// <summary>
		/// Runs the bootstrapper and builds the controls, then fills the phone-config list and
		/// links each insert-variable button to its coordinate box.
		/// </summary>
		public ClickActivityPanel()
		{
			App.Startup.Bootstrapper.Initialize();
			this.InitializeComponent();
			PhoneLoad.SetComboBox(this.cbPhoneConfig);
			this.insertVarNameX.ShowVarName(true, false, true, new TextBox[]
			{
				this.tbPosX
			});
			this.insertVarNameY.ShowVarName(true, false, true, new TextBox[]
			{
				this.tbPosY
			});
			// The position panel takes the element editor's exact spot, so only the visibility
			// toggle decides which of the two is seen.
			this.pnlPosition.Location = this.elementEditor.Location;
			this.pnlPosition.Size = this.elementEditor.Size;
			this.SaveActivity = new Action(this.SaveClickActivity);
		}

		public override string ActivityType
		{
			get
			{
				return StringResources.StringTable.j4r2aovKf2(3646);
			}
		}

		/// <summary>
		/// Keeps a reference to the passed activity, not a copy, so SaveClickActivity later writes
		/// into this same instance.
		/// </summary>
		public override void SetActivity(Activity activity)
		{
			// A non-ClickActivity gives null here and the next line throws.
			this.clickActivity = activity as ClickActivity;
			this.cbPhoneConfig.Text = this.clickActivity.PhoneConfigName;
			// Any other ClickType leaves all three radios unchecked, and saving then keeps the
			// stored type.
			switch (this.clickActivity.ClickType)
			{
			case ClickType.Click:
				this.rdClick.Checked = true;
				break;
			case ClickType.LongClick:
				this.rdLongClick.Checked = true;
				break;
			case ClickType.DoubleClick:
				this.rdDoubleClick.Checked = true;
				break;
			}
			// Setting both radios makes sure one of them actually changes state, so the shared
			// handler runs and shows the matching editor even when neither was checked before.
			this.rdElement.Checked = this.clickActivity.ClickElement;
			this.rdElementNo.Checked = !this.clickActivity.ClickElement;
			this.elementEditor.SetElementType(this.clickActivity.ElementBy);
			this.elementEditor.SetElementData(this.clickActivity.ElementData);
			this.tbPosX.Text = this.clickActivity.ClickPosX;
			this.tbPosY.Text = this.clickActivity.ClickPosY;
			// NumericUpDown throws if Sleep is outside 0 to 1000000.
			this.nudSleep.Value = this.clickActivity.Sleep;
			this.tbActivityName.Text = this.clickActivity.Name;
		}

		/// <summary>
		/// Both target radios call this, so it runs twice per switch; it reads only rdElement, so
		/// both runs agree.
		/// </summary>
		private void rdElement_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rdElement.Checked)
			{
				this.elementEditor.Visible = true;
				this.pnlPosition.Visible = false;
				return;
			}
			this.elementEditor.Visible = false;
			this.pnlPosition.Visible = true;
		}

		/// <summary>
		/// Releases the designer components when disposing from code, then lets the base class
		/// release the rest.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Containers and nudSleep stay suspended or in init while their children are added and
		/// set, and resume once at the end. The element editor starts with an empty type and data
		/// until SetActivity fills it.
		/// </summary>
		private void InitializeComponent()
		{
			this.cbPhoneConfig = new ComboBox();
			this.lbPhoneConfig = new Label();
			this.lbClickTarget = new Label();
			this.rdElement = new RadioButton();
			this.rdElementNo = new RadioButton();
			this.lbClickType = new Label();
			this.rdClick = new RadioButton();
			this.rdLongClick = new RadioButton();
			this.rdDoubleClick = new RadioButton();
			this.lbElement = new Label();
			this.lbHint = new Label();
			this.lbPosX = new Label();
			this.tbPosX = new TextBox();
			this.tbPosY = new TextBox();
			this.insertVarNameY = new InsertVarName();
			this.insertVarNameX = new InsertVarName();
			this.pnlClickTarget = new Panel();
			this.elementEditor = new ElementEditorPanel();
			this.lbPosY = new Label();
			this.pnlPosition = new Panel();
			this.lbSleep = new Label();
			this.nudSleep = new NumericUpDown();
			this.lbSleepUnit = new Label();
			((ISupportInitialize)this.scActivityUI).BeginInit();
			this.scActivityUI.Panel1.SuspendLayout();
			this.scActivityUI.Panel2.SuspendLayout();
			this.scActivityUI.SuspendLayout();
			this.pnlClickTarget.SuspendLayout();
			this.pnlPosition.SuspendLayout();
			((ISupportInitialize)this.nudSleep).BeginInit();
			this.SuspendLayout();
			this.scActivityUI.Panel1.Controls.Add(this.nudSleep);
			this.scActivityUI.Panel1.Controls.Add(this.pnlPosition);
			this.scActivityUI.Panel1.Controls.Add(this.pnlClickTarget);
			this.scActivityUI.Panel1.Controls.Add(this.elementEditor);
			this.scActivityUI.Panel1.Controls.Add(this.rdDoubleClick);
			this.scActivityUI.Panel1.Controls.Add(this.rdLongClick);
			this.scActivityUI.Panel1.Controls.Add(this.rdClick);
			this.scActivityUI.Panel1.Controls.Add(this.cbPhoneConfig);
			this.scActivityUI.Panel1.Controls.Add(this.lbClickType);
			this.scActivityUI.Panel1.Controls.Add(this.lbSleepUnit);
			this.scActivityUI.Panel1.Controls.Add(this.lbSleep);
			this.scActivityUI.Panel1.Controls.Add(this.lbElement);
			this.scActivityUI.Panel1.Controls.Add(this.lbClickTarget);
			this.scActivityUI.Panel1.Controls.Add(this.lbHint);
			this.scActivityUI.Panel1.Controls.Add(this.lbPhoneConfig);
			this.cbPhoneConfig.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cbPhoneConfig.FormattingEnabled = true;
			this.cbPhoneConfig.Location = new Point(84, 20);
			this.cbPhoneConfig.Name = StringResources.StringTable.j4r2aovKf2(3694);
			this.cbPhoneConfig.Size = new Size(163, 20);
			this.cbPhoneConfig.TabIndex = 39;
			this.lbPhoneConfig.AutoSize = true;
			this.lbPhoneConfig.Location = new Point(21, 25);
			this.lbPhoneConfig.Name = StringResources.StringTable.j4r2aovKf2(124);
			this.lbPhoneConfig.Size = new Size(53, 12);
			this.lbPhoneConfig.TabIndex = 38;
			this.lbPhoneConfig.Text = StringResources.StringTable.j4r2aovKf2(3732);
			this.lbClickTarget.AutoSize = true;
			this.lbClickTarget.Location = new Point(21, 92);
			this.lbClickTarget.Name = StringResources.StringTable.j4r2aovKf2(46);
			this.lbClickTarget.Size = new Size(53, 12);
			this.lbClickTarget.TabIndex = 38;
			this.lbClickTarget.Text = StringResources.StringTable.j4r2aovKf2(3744);
			this.rdElement.AutoSize = true;
			this.rdElement.Location = new Point(2, 4);
			this.rdElement.Name = StringResources.StringTable.j4r2aovKf2(3756);
			this.rdElement.Size = new Size(95, 16);
			this.rdElement.TabIndex = 40;
			this.rdElement.TabStop = true;
			this.rdElement.Text = StringResources.StringTable.j4r2aovKf2(3788);
			this.rdElement.UseVisualStyleBackColor = true;
			this.rdElement.CheckedChanged += new EventHandler(this.rdElement_CheckedChanged);
			this.rdElementNo.AutoSize = true;
			this.rdElementNo.Location = new Point(142, 5);
			this.rdElementNo.Name = StringResources.StringTable.j4r2aovKf2(3804);
			this.rdElementNo.Size = new Size(95, 16);
			this.rdElementNo.TabIndex = 40;
			this.rdElementNo.TabStop = true;
			this.rdElementNo.Text = StringResources.StringTable.j4r2aovKf2(3828);
			this.rdElementNo.UseVisualStyleBackColor = true;
			this.rdElementNo.CheckedChanged += new EventHandler(this.rdElement_CheckedChanged);
			this.lbClickType.AutoSize = true;
			this.lbClickType.Location = new Point(21, 59);
			this.lbClickType.Name = StringResources.StringTable.j4r2aovKf2(74);
			this.lbClickType.Size = new Size(53, 12);
			this.lbClickType.TabIndex = 38;
			this.lbClickType.Text = StringResources.StringTable.j4r2aovKf2(3844);
			this.rdClick.AutoSize = true;
			this.rdClick.Location = new Point(84, 59);
			this.rdClick.Name = StringResources.StringTable.j4r2aovKf2(3856);
			this.rdClick.Size = new Size(47, 16);
			this.rdClick.TabIndex = 40;
			this.rdClick.TabStop = true;
			this.rdClick.Text = StringResources.StringTable.j4r2aovKf2(3874);
			this.rdClick.UseVisualStyleBackColor = true;
			this.rdLongClick.AutoSize = true;
			this.rdLongClick.Location = new Point(153, 59);
			this.rdLongClick.Name = StringResources.StringTable.j4r2aovKf2(3882);
			this.rdLongClick.Size = new Size(47, 16);
			this.rdLongClick.TabIndex = 40;
			this.rdLongClick.TabStop = true;
			this.rdLongClick.Text = StringResources.StringTable.j4r2aovKf2(3912);
			this.rdLongClick.UseVisualStyleBackColor = true;
			this.rdDoubleClick.AutoSize = true;
			this.rdDoubleClick.Location = new Point(226, 59);
			this.rdDoubleClick.Name = StringResources.StringTable.j4r2aovKf2(3920);
			this.rdDoubleClick.Size = new Size(47, 16);
			this.rdDoubleClick.TabIndex = 40;
			this.rdDoubleClick.TabStop = true;
			this.rdDoubleClick.Text = StringResources.StringTable.j4r2aovKf2(3946);
			this.rdDoubleClick.UseVisualStyleBackColor = true;
			this.lbElement.AutoSize = true;
			this.lbElement.Location = new Point(21, 124);
			this.lbElement.Name = StringResources.StringTable.j4r2aovKf2(100);
			this.lbElement.Size = new Size(53, 12);
			this.lbElement.TabIndex = 38;
			this.lbElement.Text = StringResources.StringTable.j4r2aovKf2(3954);
			this.lbHint.AutoSize = true;
			this.lbHint.ForeColor = Color.Green;
			this.lbHint.Location = new Point(256, 24);
			this.lbHint.Name = StringResources.StringTable.j4r2aovKf2(276);
			this.lbHint.Size = new Size(221, 12);
			this.lbHint.TabIndex = 38;
			this.lbHint.Text = StringResources.StringTable.j4r2aovKf2(3966);
			this.lbPosX.AutoSize = true;
			this.lbPosX.Location = new Point(3, 11);
			this.lbPosX.Name = StringResources.StringTable.j4r2aovKf2(432);
			this.lbPosX.Size = new Size(59, 12);
			this.lbPosX.TabIndex = 38;
			this.lbPosX.Text = StringResources.StringTable.j4r2aovKf2(4006);
			this.tbPosX.Location = new Point(71, 7);
			this.tbPosX.Name = StringResources.StringTable.j4r2aovKf2(4020);
			this.tbPosX.Size = new Size(97, 21);
			this.tbPosX.TabIndex = 44;
			this.tbPosY.Location = new Point(305, 8);
			this.tbPosY.Name = StringResources.StringTable.j4r2aovKf2(4036);
			this.tbPosY.Size = new Size(97, 21);
			this.tbPosY.TabIndex = 45;
			this.insertVarNameY.Location = new Point(409, 10);
			this.insertVarNameY.Name = StringResources.StringTable.j4r2aovKf2(4052);
			this.insertVarNameY.Size = new Size(16, 16);
			this.insertVarNameY.TabIndex = 46;
			this.insertVarNameX.Location = new Point(174, 11);
			this.insertVarNameX.Name = StringResources.StringTable.j4r2aovKf2(4068);
			this.insertVarNameX.Size = new Size(16, 16);
			this.insertVarNameX.TabIndex = 47;
			this.pnlClickTarget.Controls.Add(this.rdElementNo);
			this.pnlClickTarget.Controls.Add(this.rdElement);
			this.pnlClickTarget.Location = new Point(82, 85);
			this.pnlClickTarget.Name = StringResources.StringTable.j4r2aovKf2(4084);
			this.pnlClickTarget.Size = new Size(285, 24);
			this.pnlClickTarget.TabIndex = 49;
			this.elementEditor.SetElementType("");
			this.elementEditor.SetElementData("");
			this.elementEditor.Location = new Point(84, 120);
			this.elementEditor.Name = StringResources.StringTable.j4r2aovKf2(4100);
			this.elementEditor.Size = new Size(487, 43);
			this.elementEditor.TabIndex = 48;
			this.lbPosY.AutoSize = true;
			this.lbPosY.Location = new Point(240, 11);
			this.lbPosY.Name = StringResources.StringTable.j4r2aovKf2(228);
			this.lbPosY.Size = new Size(59, 12);
			this.lbPosY.TabIndex = 50;
			this.lbPosY.Text = StringResources.StringTable.j4r2aovKf2(4124);
			this.pnlPosition.Controls.Add(this.tbPosY);
			this.pnlPosition.Controls.Add(this.lbPosY);
			this.pnlPosition.Controls.Add(this.lbPosX);
			this.pnlPosition.Controls.Add(this.tbPosX);
			this.pnlPosition.Controls.Add(this.insertVarNameY);
			this.pnlPosition.Controls.Add(this.insertVarNameX);
			this.pnlPosition.Location = new Point(393, 59);
			this.pnlPosition.Name = StringResources.StringTable.j4r2aovKf2(4138);
			this.pnlPosition.Size = new Size(487, 43);
			this.pnlPosition.TabIndex = 51;
			this.lbSleep.AutoSize = true;
			this.lbSleep.Location = new Point(21, 184);
			this.lbSleep.Name = StringResources.StringTable.j4r2aovKf2(1936);
			this.lbSleep.Size = new Size(53, 12);
			this.lbSleep.TabIndex = 38;
			this.lbSleep.Text = StringResources.StringTable.j4r2aovKf2(4158);
			this.nudSleep.Location = new Point(84, 182);
			this.nudSleep.Maximum = new decimal(new int[]
			{
				1000000,
				0,
				0,
				0
			});
			this.nudSleep.Name = StringResources.StringTable.j4r2aovKf2(4170);
			this.nudSleep.Size = new Size(79, 21);
			this.nudSleep.TabIndex = 52;
			this.lbSleepUnit.AutoSize = true;
			this.lbSleepUnit.ForeColor = Color.Green;
			this.lbSleepUnit.Location = new Point(174, 186);
			this.lbSleepUnit.Name = StringResources.StringTable.j4r2aovKf2(1952);
			this.lbSleepUnit.Size = new Size(149, 12);
			this.lbSleepUnit.TabIndex = 38;
			this.lbSleepUnit.Text = StringResources.StringTable.j4r2aovKf2(4190);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = StringResources.StringTable.j4r2aovKf2(4218);
			this.scActivityUI.Panel1.ResumeLayout(false);
			this.scActivityUI.Panel1.PerformLayout();
			this.scActivityUI.Panel2.ResumeLayout(false);
			this.scActivityUI.Panel2.PerformLayout();
			((ISupportInitialize)this.scActivityUI).EndInit();
			this.scActivityUI.ResumeLayout(false);
			this.pnlClickTarget.ResumeLayout(false);
			this.pnlClickTarget.PerformLayout();
			this.pnlPosition.ResumeLayout(false);
			this.pnlPosition.PerformLayout();
			((ISupportInitialize)this.nudSleep).EndInit();
			this.ResumeLayout(false);
		}

		private void SaveClickActivity()
		{
			this.clickActivity.PhoneConfigName = this.cbPhoneConfig.Text;
			if (this.rdClick.Checked)
			{
				this.clickActivity.ClickType = ClickType.Click;
			}
			else if (this.rdLongClick.Checked)
			{
				this.clickActivity.ClickType = ClickType.LongClick;
			}
			else if (this.rdDoubleClick.Checked)
			{
				this.clickActivity.ClickType = ClickType.DoubleClick;
			}
			// Element and coordinate values are both stored whatever the mode, so switching modes
			// keeps earlier input.
			this.clickActivity.ClickElement = this.rdElement.Checked;
			this.clickActivity.ElementData = this.elementEditor.GetElementData();
			this.clickActivity.ElementBy = this.elementEditor.GetElementType();
			this.clickActivity.ClickPosX = this.tbPosX.Text;
			this.clickActivity.ClickPosY = this.tbPosY.Text;
			// The cast cannot overflow because nudSleep caps the value at 1000000.
			this.clickActivity.Sleep = (int)this.nudSleep.Value;
			this.clickActivity.Name = this.tbActivityName.Text;
		}

		private ClickActivity clickActivity;

		private IContainer components;

		private ComboBox cbPhoneConfig;

		private Label lbPhoneConfig;

		private RadioButton rdElementNo;

		private RadioButton rdDoubleClick;

		private RadioButton rdLongClick;

		private RadioButton rdClick;

		private RadioButton rdElement;

		private Label lbClickType;

		private Label lbClickTarget;

		private Label lbElement;

		private Label lbHint;

		private TextBox tbPosY;

		private TextBox tbPosX;

		private Label lbPosX;

		private InsertVarName insertVarNameX;

		private InsertVarName insertVarNameY;

		private ElementEditorPanel elementEditor;

		private Panel pnlClickTarget;

		/// <summary>
		/// Holds the X and Y boxes and their insert-variable buttons; the constructor replaces its
		/// designer location and size.
		/// </summary>
		private Panel pnlPosition;

		private Label lbPosY;

		/// <summary>
		/// Its Maximum of 1000000 is set in InitializeComponent, and its Minimum stays at the
		/// default 0.
		/// </summary>
		private NumericUpDown nudSleep;

		private Label lbSleepUnit;

		private Label lbSleep;
	}
}
