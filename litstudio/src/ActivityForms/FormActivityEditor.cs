/*
 * Edits a FormActivity in a Windows Forms panel. SetActivity copies the activity's form type, form
 * name, source and table variable names, activity name and four option flags into the controls.
 * SaveFormActivity, reached through the SaveActivity delegate the constructor sets, copies them
 * back in place. InitializeComponent builds every control inside the first panel of the inherited
 * split container, with names and captions looked up by numeric id. The formActivity field is the
 * state load and save share, so SetActivity must run before any save; the static helpers each cast
 * an object argument and read or set one property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using litsdk;
using litcore.activity;
using litcore.type;

namespace ActivityForms
{
	/// <summary>
	/// scActivityUI, tbActivityName and SaveActivity are not declared here, so they come from
	/// IActivityView or its bases.
	/// </summary>
	internal class FormActivityEditor : IActivityView
	{
		/// <summary>
		/// Holds the loaded activity by reference; SaveFormActivity writes edits into this same
		/// object rather than producing a new one.
		/// </summary>
		private FormActivity formActivity;

		private IContainer components;

		private System.Windows.Forms.Label lblSource;

		private SelectVarName svSourceVar;

		private System.Windows.Forms.Label lblTable;

		private System.Windows.Forms.Label lblFormName;

		private SelectVarName svTableVar;

		private InsertVarName ivFormName;

		private System.Windows.Forms.TextBox tbFormName;

		private System.Windows.Forms.Label lblTableHint;

		/// <summary>
		/// Hidden by InitializeComponent, so a user cannot pick it. SetActivity still checks it
		/// when the stored type is CopyReplaceSubmit, and SaveFormActivity then writes that type
		/// back unchanged.
		/// </summary>
		private System.Windows.Forms.RadioButton rbCopyReplace;

		/// <summary>
		/// Also hidden; a stored CopyReplace type passes through load and save the same way.
		/// </summary>
		private System.Windows.Forms.RadioButton rbCopyReplaceSubmit;

		private System.Windows.Forms.RadioButton rbPostGetView;

		private System.Windows.Forms.RadioButton rbReadToTable;

		private System.Windows.Forms.Label lblFormType;

		private System.Windows.Forms.Label lblFormNameHint;

		private System.Windows.Forms.Label lblSourceHint;

		private System.Windows.Forms.CheckBox cbOnlyNameValue;

		private System.Windows.Forms.CheckBox cbClearTable;

		private System.Windows.Forms.Label lblOptions;

		private System.Windows.Forms.CheckBox cbRemoveAspNetInput;

		private System.Windows.Forms.CheckBox cbRemoveSubmit;

		public FormActivityEditor()
		{
			// Runs before InitializeComponent because the control setup reads its captions and
			// names from StringResources.
			Bootstrapper.StaticHelpers.Initialize();
			InitializeComponent();
			// Binds the insert button to tbFormName, so picking a variable writes into that text
			// box.
			ivFormName.ShowVarName(true, false, false, tbFormName);
			// The source picker enables only the first variable kind, the table picker only the
			// fourth, limiting each to the kind of variable it can hold.
			ShowVarNameSelector(svSourceVar, true, false, false, false);
			ShowVarNameSelector(svTableVar, false, false, false, true);
			// The host calls SaveActivity to write the panel back; it needs SetActivity to have
			// run first, or formActivity is null.
			SaveActivity = new Action(SaveFormActivity);
		}

		public override void SetActivity(Activity activity)
		{
			// The cast yields null for any other activity type, and the switch below then throws,
			// so this editor must only receive a FormActivity.
			formActivity = activity as FormActivity;
			// Only the four listed modes are mapped; any other FormType value leaves every radio
			// button as the designer set it.
			switch (formActivity.FormType)
			{
			case FormType.ReadToTable:
				rbReadToTable.Checked = true;
				break;
			case FormType.PostGetView:
				rbPostGetView.Checked = true;
				break;
			case FormType.CopyReplaceSubmit:
				rbCopyReplaceSubmit.Checked = true;
				break;
			case FormType.CopyReplace:
				rbCopyReplace.Checked = true;
				break;
			}
			// Strings go straight into the text box and pickers, and the activity name goes into
			// the inherited tbActivityName box.
			tbFormName.Text = formActivity.FormName;
			svSourceVar.VarName = formActivity.SourceVarName;
			svTableVar.VarName = formActivity.TableVarName;
			tbActivityName.Text = formActivity.Name;
			cbOnlyNameValue.Checked = formActivity.OnlyNameValue;
			// Each loaded flag overwrites the designer default, so the panel always shows the
			// stored values rather than unchecked boxes.
			SetCheckedState(cbClearTable, formActivity.ClearTable);
			SetCheckedState(cbRemoveAspNetInput, formActivity.RemoveAspNetInput);
			SetCheckedState(cbRemoveSubmit, formActivity.RemoveSubmit);
		}

		/// <summary>
		/// Only the component container is disposed here; controls added to the panels go with the
		/// base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				DisposeObject(components);
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout is suspended on the split container, both its panels and this control before the
		/// twenty controls are added and placed, and resumed at the end, so positions are applied
		/// in one pass. All twenty go into Panel1, and Panel2 receives none here. The four radio
		/// buttons share Panel1 as parent, so checking one unchecks the others, which SetActivity
		/// relies on. Scaling is by font against a 6 by 12 base, so the pixel positions stretch
		/// with a larger system font.
		/// </summary>
		private void InitializeComponent()
		{
			lblSource = new System.Windows.Forms.Label();
			lblFormName = new System.Windows.Forms.Label();
			lblTable = new System.Windows.Forms.Label();
			svSourceVar = new SelectVarName();
			svTableVar = new SelectVarName();
			tbFormName = new System.Windows.Forms.TextBox();
			ivFormName = new InsertVarName();
			lblTableHint = new System.Windows.Forms.Label();
			lblFormType = new System.Windows.Forms.Label();
			rbReadToTable = new System.Windows.Forms.RadioButton();
			rbPostGetView = new System.Windows.Forms.RadioButton();
			rbCopyReplaceSubmit = new System.Windows.Forms.RadioButton();
			rbCopyReplace = new System.Windows.Forms.RadioButton();
			lblFormNameHint = new System.Windows.Forms.Label();
			lblSourceHint = new System.Windows.Forms.Label();
			cbOnlyNameValue = new System.Windows.Forms.CheckBox();
			lblOptions = new System.Windows.Forms.Label();
			cbClearTable = new System.Windows.Forms.CheckBox();
			cbRemoveAspNetInput = new System.Windows.Forms.CheckBox();
			cbRemoveSubmit = new System.Windows.Forms.CheckBox();
			((ISupportInitialize)scActivityUI).BeginInit();
			((Control)GetPanel1(scActivityUI)).SuspendLayout();
			scActivityUI.Panel2.SuspendLayout();
			SuspendControlLayout(scActivityUI);
			base.SuspendLayout();
			scActivityUI.Panel1.Controls.Add(cbRemoveSubmit);
			scActivityUI.Panel1.Controls.Add(cbClearTable);
			((Control.ControlCollection)GetControls(scActivityUI.Panel1)).Add(cbRemoveAspNetInput);
			((Control)GetPanel1(scActivityUI)).Controls.Add(cbOnlyNameValue);
			((Control)GetPanel1(scActivityUI)).Controls.Add(lblSourceHint);
			((Control.ControlCollection)GetControls(scActivityUI.Panel1)).Add(lblFormNameHint);
			scActivityUI.Panel1.Controls.Add(rbCopyReplace);
			AddControlTo(GetControls(scActivityUI.Panel1), rbCopyReplaceSubmit);
			AddControlTo(GetControls(scActivityUI.Panel1), rbPostGetView);
			((Control.ControlCollection)GetControls(scActivityUI.Panel1)).Add(rbReadToTable);
			((Control.ControlCollection)GetControls(scActivityUI.Panel1)).Add(lblTableHint);
			scActivityUI.Panel1.Controls.Add(ivFormName);
			scActivityUI.Panel1.Controls.Add(tbFormName);
			((Control)GetPanel1(scActivityUI)).Controls.Add(svTableVar);
			AddControlTo(scActivityUI.Panel1.Controls, svSourceVar);
			scActivityUI.Panel1.Controls.Add(lblFormType);
			AddControlTo(GetControls(GetPanel1(scActivityUI)), lblOptions);
			AddControlTo(scActivityUI.Panel1.Controls, lblTable);
			((Control)GetPanel1(scActivityUI)).Controls.Add(lblFormName);
			scActivityUI.Panel1.Controls.Add(lblSource);
			lblSource.AutoSize = true;
			SetLocation(lblSource, new Point(21, 56));
			lblSource.Name = (string)LookupString(296);
			lblSource.Size = new Size(53, 12);
			lblSource.TabIndex = 0;
			lblSource.Text = StringResources.StringTable.iJJv37ax8o(6868);
			lblFormName.AutoSize = true;
			lblFormName.Location = new Point(22, 92);
			lblFormName.Name = StringResources.StringTable.iJJv37ax8o(866);
			SetSize(lblFormName, new Size(53, 12));
			lblFormName.TabIndex = 0;
			SetText(lblFormName, LookupString(6880));
			lblTable.AutoSize = true;
			lblTable.Location = new Point(23, 129);
			lblTable.Name = (string)LookupString(894);
			SetSize(lblTable, new Size(53, 12));
			lblTable.TabIndex = 0;
			SetText(lblTable, LookupString(6892));
			svSourceVar.Location = new Point(82, 52);
			svSourceVar.Name = (string)LookupString(6904);
			svSourceVar.Size = new Size(165, 23);
			svSourceVar.TabIndex = 1;
			svSourceVar.VarName = "";
			svTableVar.Location = new Point(82, 125);
			SetControlName(svTableVar, StringResources.StringTable.iJJv37ax8o(1256));
			svTableVar.Size = new Size(159, 23);
			svTableVar.TabIndex = 1;
			svTableVar.VarName = "";
			tbFormName.Location = new Point(82, 88);
			tbFormName.Name = (string)LookupString(6938);
			tbFormName.Size = new Size(137, 21);
			tbFormName.TabIndex = 2;
			ivFormName.Location = new Point(225, 90);
			ivFormName.Name = (string)LookupString(6962);
			ivFormName.Size = new Size(16, 16);
			SetTabIndex(ivFormName, 3);
			lblTableHint.AutoSize = true;
			SetForeColor(lblTableHint, Color.Green);
			SetLocation(lblTableHint, new Point(262, 129));
			SetControlName(lblTableHint, StringResources.StringTable.iJJv37ax8o(1608));
			lblTableHint.Size = new Size(137, 12);
			lblTableHint.TabIndex = 4;
			lblTableHint.Text = StringResources.StringTable.iJJv37ax8o(6986);
			SetAutoSize(lblFormType, true);
			lblFormType.Location = new Point(23, 21);
			lblFormType.Name = StringResources.StringTable.iJJv37ax8o(850);
			lblFormType.Size = new Size(53, 12);
			SetTabIndex(lblFormType, 0);
			SetText(lblFormType, StringResources.StringTable.iJJv37ax8o(7012));
			rbReadToTable.AutoSize = true;
			rbReadToTable.Location = new Point(82, 19);
			SetControlName(rbReadToTable, StringResources.StringTable.iJJv37ax8o(7024));
			rbReadToTable.Size = new Size(95, 16);
			rbReadToTable.TabIndex = 5;
			SetTabStop(rbReadToTable, true);
			rbReadToTable.Text = StringResources.StringTable.iJJv37ax8o(7038);
			rbReadToTable.UseVisualStyleBackColor = true;
			rbPostGetView.AutoSize = true;
			rbPostGetView.Location = new Point(183, 19);
			rbPostGetView.Name = StringResources.StringTable.iJJv37ax8o(7054);
			rbPostGetView.Size = new Size(89, 16);
			rbPostGetView.TabIndex = 5;
			rbPostGetView.TabStop = true;
			rbPostGetView.Text = (string)LookupString(7072);
			rbPostGetView.UseVisualStyleBackColor = true;
			rbCopyReplaceSubmit.AutoSize = true;
			SetLocation(rbCopyReplaceSubmit, new Point(278, 19));
			SetControlName(rbCopyReplaceSubmit, StringResources.StringTable.iJJv37ax8o(7092));
			SetSize(rbCopyReplaceSubmit, new Size(83, 16));
			SetTabIndex(rbCopyReplaceSubmit, 5);
			SetTabStop(rbCopyReplaceSubmit, true);
			SetText(rbCopyReplaceSubmit, LookupString(7120));
			rbCopyReplaceSubmit.UseVisualStyleBackColor = true;
			rbCopyReplaceSubmit.Visible = false;
			rbCopyReplace.AutoSize = true;
			SetLocation(rbCopyReplace, new Point(369, 19));
			rbCopyReplace.Name = StringResources.StringTable.iJJv37ax8o(7134);
			rbCopyReplace.Size = new Size(95, 16);
			SetTabIndex(rbCopyReplace, 5);
			SetTabStop(rbCopyReplace, true);
			SetText(rbCopyReplace, StringResources.StringTable.iJJv37ax8o(7160));
			SetUseVisualStyleBackColor(rbCopyReplace, true);
			rbCopyReplace.Visible = false;
			lblFormNameHint.AutoSize = true;
			lblFormNameHint.ForeColor = Color.Green;
			lblFormNameHint.Location = new Point(262, 92);
			SetControlName(lblFormNameHint, LookupString(7176));
			SetSize(lblFormNameHint, new Size(185, 12));
			lblFormNameHint.TabIndex = 6;
			lblFormNameHint.Text = (string)LookupString(7192);
			lblSourceHint.AutoSize = true;
			lblSourceHint.ForeColor = Color.Green;
			SetLocation(lblSourceHint, new Point(262, 56));
			SetControlName(lblSourceHint, LookupString(7226));
			lblSourceHint.Size = new Size(209, 12);
			lblSourceHint.TabIndex = 6;
			lblSourceHint.Text = StringResources.StringTable.iJJv37ax8o(7242);
			SetAutoSize(cbOnlyNameValue, true);
			cbOnlyNameValue.Location = new Point(235, 165);
			cbOnlyNameValue.Name = StringResources.StringTable.iJJv37ax8o(7284);
			cbOnlyNameValue.Size = new Size(162, 16);
			cbOnlyNameValue.TabIndex = 7;
			SetText(cbOnlyNameValue, LookupString(7318));
			SetUseVisualStyleBackColor(cbOnlyNameValue, true);
			lblOptions.AutoSize = true;
			lblOptions.Location = new Point(21, 166);
			SetControlName(lblOptions, LookupString(7354));
			SetSize(lblOptions, new Size(53, 12));
			lblOptions.TabIndex = 0;
			lblOptions.Text = StringResources.StringTable.iJJv37ax8o(7370);
			SetAutoSize(cbClearTable, true);
			cbClearTable.Location = new Point(80, 165);
			cbClearTable.Name = StringResources.StringTable.iJJv37ax8o(7382);
			cbClearTable.Size = new Size(144, 16);
			cbClearTable.TabIndex = 7;
			cbClearTable.Text = (string)LookupString(7410);
			SetUseVisualStyleBackColor(cbClearTable, true);
			cbRemoveAspNetInput.AutoSize = true;
			cbRemoveAspNetInput.Location = new Point(79, 193);
			cbRemoveAspNetInput.Name = StringResources.StringTable.iJJv37ax8o(7434);
			cbRemoveAspNetInput.Size = new Size(126, 16);
			cbRemoveAspNetInput.TabIndex = 7;
			cbRemoveAspNetInput.Text = StringResources.StringTable.iJJv37ax8o(7476);
			cbRemoveAspNetInput.UseVisualStyleBackColor = true;
			cbRemoveSubmit.AutoSize = true;
			SetLocation(cbRemoveSubmit, new Point(235, 194));
			cbRemoveSubmit.Name = (string)LookupString(7504);
			SetSize(cbRemoveSubmit, new Size(138, 16));
			cbRemoveSubmit.TabIndex = 8;
			cbRemoveSubmit.Text = (string)LookupString(7536);
			cbRemoveSubmit.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Name = (string)LookupString(7570);
			scActivityUI.Panel1.ResumeLayout(false);
			scActivityUI.Panel1.PerformLayout();
			scActivityUI.Panel2.ResumeLayout(false);
			((Control)GetPanel2(scActivityUI)).PerformLayout();
			EndInitialization(scActivityUI);
			scActivityUI.ResumeLayout(false);
			ResumeControlLayout(this, false);
		}

		private void SaveFormActivity()
		{
			// Checked in this order and only the first checked button wins; if none is checked,
			// FormType keeps its loaded value instead of being reset.
			if (rbReadToTable.Checked)
			{
				formActivity.FormType = FormType.ReadToTable;
			}
			else if (rbPostGetView.Checked)
			{
				formActivity.FormType = FormType.PostGetView;
			}
			else if (rbCopyReplaceSubmit.Checked)
			{
				formActivity.FormType = FormType.CopyReplaceSubmit;
			}
			else if (IsRadioChecked(rbCopyReplace))
			{
				formActivity.FormType = FormType.CopyReplace;
			}
			// An empty text box is saved as an empty form name, not as null.
			formActivity.FormName = tbFormName.Text;
			formActivity.SourceVarName = svSourceVar.VarName;
			// Reads the same VarName property as the source picker, only through the GetVarName
			// helper and a cast back to string.
			formActivity.TableVarName = (string)GetVarName(svTableVar);
			// The inherited name box sets Name, which every Activity has, so the helper casts to
			// Activity rather than FormActivity.
			SetActivityName(formActivity, tbActivityName.Text);
			formActivity.OnlyNameValue = cbOnlyNameValue.Checked;
			formActivity.ClearTable = cbClearTable.Checked;
			formActivity.RemoveAspNetInput = cbRemoveAspNetInput.Checked;
			formActivity.RemoveSubmit = cbRemoveSubmit.Checked;
		}

		/// <summary>
		/// The four flags are passed to ShowVarName in the same order as given.
		/// </summary>
		internal static void ShowVarNameSelector(object selector, bool showFirst, bool showSecond, bool showThird, bool showFourth)
		{
			((SelectVarName)selector).ShowVarName(showFirst, showSecond, showThird, showFourth);
		}

		/// <summary>
		/// Most helpers below take object and cast inside, so passing the wrong control type
		/// compiles but throws InvalidCastException at run time.
		/// </summary>
		internal static void SetCheckedState(object checkBox, bool value)
		{
			((System.Windows.Forms.CheckBox)checkBox).Checked = value;
		}

		internal static void DisposeObject(object target)
		{
			((IDisposable)target).Dispose();
		}

		internal static object GetPanel1(object splitContainer)
		{
			return ((SplitContainer)splitContainer).Panel1;
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControlTo(object collection, object control)
		{
			((Control.ControlCollection)collection).Add((Control)control);
		}

		internal static void SetLocation(object control, Point value)
		{
			((Control)control).Location = value;
		}

		/// <summary>
		/// Every caption and control name comes from this table by numeric id, so changing an id
		/// changes the text shown.
		/// </summary>
		internal static object LookupString(int id)
		{
			return StringResources.StringTable.iJJv37ax8o(id);
		}

		internal static void SetSize(object control, Size value)
		{
			((Control)control).Size = value;
		}

		internal static void SetText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}

		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		internal static void SetForeColor(object control, Color value)
		{
			((Control)control).ForeColor = value;
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		/// <summary>
		/// Casts to RadioButton, so it rejects other controls even though TabStop exists on every
		/// Control.
		/// </summary>
		internal static void SetTabStop(object radioButton, bool value)
		{
			((System.Windows.Forms.RadioButton)radioButton).TabStop = value;
		}

		/// <summary>
		/// ButtonBase covers both the radio buttons and the check boxes, so one helper serves both.
		/// </summary>
		internal static void SetUseVisualStyleBackColor(object button, bool value)
		{
			((ButtonBase)button).UseVisualStyleBackColor = value;
		}

		internal static object GetPanel2(object splitContainer)
		{
			return ((SplitContainer)splitContainer).Panel2;
		}

		/// <summary>
		/// Pairs with the BeginInit call on scActivityUI at the start of InitializeComponent; the
		/// split container finishes initialization only after this.
		/// </summary>
		internal static void EndInitialization(object target)
		{
			((ISupportInitialize)target).EndInit();
		}

		/// <summary>
		/// InitializeComponent passes false, so resuming does not force an immediate layout of this
		/// control.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static bool IsRadioChecked(object radioButton)
		{
			return ((System.Windows.Forms.RadioButton)radioButton).Checked;
		}

		/// <summary>
		/// Returns object, so callers must cast the result back to string.
		/// </summary>
		internal static object GetVarName(object selector)
		{
			return ((SelectVarName)selector).VarName;
		}

		internal static void SetActivityName(object activity, object name)
		{
			((Activity)activity).Name = (string)name;
		}
	}
}
