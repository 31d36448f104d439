/*
 * Provides the settings panel for an activity that moves data between a spreadsheet file and a
 * table variable. The constructor builds the controls and binds the variable-insert helpers to the
 * path and sheet text boxes. SetActivity must run before SaveActivity, because saving writes into
 * the activity that SetActivity stored. Loading and saving mirror each other: path, sheet, table
 * variable, step name, overwrite flag and direction go from the activity into the controls and
 * back. The browse and insert links change only the path text box, so their edits reach the
 * activity only when it is saved.
 */
namespace ExcelToTableActivities
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;
	using litexcel;
	using litsdk;

	/// <summary>
	/// Settings panel for one step that either reads a sheet into a table variable or writes a
	/// table variable to a file. It loads values from the activity in SetActivity and writes them
	/// back in SaveActivityValues.
	/// </summary>
	internal class ExcelToTableDesigner : ILitUI
	{
		/// <summary>
		/// Null until SetActivity runs. SaveActivityValues dereferences it, so saving before
		/// loading throws NullReferenceException.
		/// </summary>
		private ExcelToTableActivity currentActivity;
		private System.ComponentModel.IContainer components;
		private Label lblType;
		private RadioButton rbTableToExcel;
		private RadioButton rbExcelToTable;
		private TextBox tbSheetName;
		private TextBox tbExcelFilePath;
		private Label lblSheetName;
		private Label lblFilePath;
		private SelectVarName svTableVarName;
		private Label lblTableVarName;
		private LinkLabel llInsertPath;
		private InsertVarName ivSheetName;
		private InsertVarName ivFilePath;
		private CheckBox cbOverWrite;
		private Label lblTip;
		private LinkLabel llBrowse;

		public ExcelToTableDesigner()
		{
			this.InitializeComponent();
			// The insert helpers are bound to text boxes that InitializeComponent has just
			// created, so this must come after it.
			this.ivFilePath.ShowVarName(true, false, true, this.tbExcelFilePath);
			this.ivSheetName.ShowVarName(true, false, true, this.tbSheetName);
			this.svTableVarName.ShowVarName(false, false, false, true);
			// Invoking SaveActivity runs SaveActivityValues, which copies the form back into the
			// current activity.
			this.SaveActivity = new Action(this.SaveActivityValues);
		}

		public override string ActivityType
		{
			get
			{
				// Returns a fixed string-table entry, so every instance reports the same activity
				// type.
				return StringResources.StringTable.j4r2aovKf2(12456);
			}
		}

		public override void SetActivity(Activity activity)
		{
			// The 'as' cast gives null for any other activity type, so the next line then throws
			// NullReferenceException.
			this.currentActivity = activity as ExcelToTableActivity;
			this.tbExcelFilePath.Text = this.currentActivity.ExcelFilePath;
			this.tbSheetName.Text = this.currentActivity.SheetName;
			ExcelToTableDesigner.SetTableVarName(this.svTableVarName, this.currentActivity.TableVarName);
			// tbActivityName is not declared in this class, so it comes from the base panel. It is
			// read and written through helpers that cast the activity to Activity.
			this.tbActivityName.Text = (string)ExcelToTableDesigner.GetActivityName(this.currentActivity);
			// If the stored type is neither ToTable nor ToFile, neither radio button is checked
			// here.
			if (this.currentActivity.ExcelToTableType == ExcelToTableType.ToTable)
			{
				this.rbExcelToTable.Checked = true;
			}
			else if (this.currentActivity.ExcelToTableType == ExcelToTableType.ToFile)
			{
				ExcelToTableDesigner.SetRadioChecked(this.rbTableToExcel, true);
			}
			// Overwrite is loaded whichever direction is selected.
			this.cbOverWrite.Checked = this.currentActivity.OverWrite;
		}

		private void InsertPathLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Passes the link label's own current text, so changing that label's text changes what
			// is inserted into the path box.
			InsertVarName.InsertTextBox(this.tbExcelFilePath, this.llInsertPath.Text);
		}

		private void BrowseLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			OpenFileDialog openFileDialog;
			SaveFileDialog saveFileDialog;
			// Writing to a file, or having no direction selected, shows a save dialog. Reading
			// shows an open dialog, because the file has to exist already. Cancelling either
			// dialog leaves the path unchanged.
			if (!this.rbExcelToTable.Checked)
			{
				saveFileDialog = new SaveFileDialog();
				saveFileDialog.Filter = StringResources.StringTable.j4r2aovKf2(12518);
				// Only the save dialog gets a default extension, so a file name typed without one
				// has it added when saving. The open dialog only picks an existing file.
				saveFileDialog.DefaultExt = StringResources.StringTable.j4r2aovKf2(12562);
				if (saveFileDialog.ShowDialog() != DialogResult.OK)
				{
					return;
				}
				// Both branches end the same way, by replacing the whole path text with the chosen
				// file name.
				ExcelToTableDesigner.SetControlText(this.tbExcelFilePath, saveFileDialog.FileName);
				return;
			}
			openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = StringResources.StringTable.j4r2aovKf2(12518);
			if (openFileDialog.ShowDialog() != DialogResult.OK)
			{
				return;
			}
			this.tbExcelFilePath.Text = openFileDialog.FileName;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					// Nothing is disposed when no component was put in the container.
					ExcelToTableDesigner.DisposeObject(this.components);
				}
			}
			// The base class is disposed whether or not disposing is true.
			base.Dispose(disposing);
		}

		/// <summary>
		/// Layout stays suspended while the controls are added and placed, and is resumed only at
		/// the end, so it runs once.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblType = new Label();
			this.rbExcelToTable = new RadioButton();
			this.rbTableToExcel = new RadioButton();
			this.lblFilePath = new Label();
			this.lblSheetName = new Label();
			this.tbExcelFilePath = new TextBox();
			this.tbSheetName = new TextBox();
			this.lblTableVarName = new Label();
			this.svTableVarName = new SelectVarName();
			this.llInsertPath = new LinkLabel();
			this.ivFilePath = new InsertVarName();
			this.ivSheetName = new InsertVarName();
			this.cbOverWrite = new CheckBox();
			this.lblTip = new Label();
			this.llBrowse = new LinkLabel();
			ExcelToTableDesigner.BeginInitialize(this.scActivityUI);
			ExcelToTableDesigner.SuspendControlLayout(this.scActivityUI.Panel1);
			ExcelToTableDesigner.SuspendControlLayout(this.scActivityUI.Panel2);
			this.scActivityUI.SuspendLayout();
			this.SuspendLayout();
			((Control.ControlCollection)ExcelToTableDesigner.GetControls(this.scActivityUI.Panel1)).Add(this.llBrowse);
			this.scActivityUI.Panel1.Controls.Add(this.lblTip);
			((Control.ControlCollection)ExcelToTableDesigner.GetControls(this.scActivityUI.Panel1)).Add(this.cbOverWrite);
			ExcelToTableDesigner.AddControl(this.scActivityUI.Panel1.Controls, this.llInsertPath);
			((Control)ExcelToTableDesigner.GetPanel1(this.scActivityUI)).Controls.Add(this.ivSheetName);
			((Control)ExcelToTableDesigner.GetPanel1(this.scActivityUI)).Controls.Add(this.ivFilePath);
			this.scActivityUI.Panel1.Controls.Add(this.svTableVarName);
			this.scActivityUI.Panel1.Controls.Add(this.tbSheetName);
			((Control)ExcelToTableDesigner.GetPanel1(this.scActivityUI)).Controls.Add(this.tbExcelFilePath);
			ExcelToTableDesigner.AddControl(this.scActivityUI.Panel1.Controls, this.rbTableToExcel);
			ExcelToTableDesigner.AddControl(this.scActivityUI.Panel1.Controls, this.rbExcelToTable);
			ExcelToTableDesigner.AddControl(this.scActivityUI.Panel1.Controls, this.lblTableVarName);
			ExcelToTableDesigner.AddControl(this.scActivityUI.Panel1.Controls, this.lblSheetName);
			this.scActivityUI.Panel1.Controls.Add(this.lblFilePath);
			this.scActivityUI.Panel1.Controls.Add(this.lblType);
			this.lblType.AutoSize = true;
			this.lblType.Location = new Point(32, 23);
			ExcelToTableDesigner.SetControlName(this.lblType, StringResources.StringTable.j4r2aovKf2(46));
			this.lblType.Size = new Size(53, 12);
			ExcelToTableDesigner.SetTabIndex(this.lblType, 0);
			this.lblType.Text = StringResources.StringTable.j4r2aovKf2(3268);
			this.rbExcelToTable.AutoSize = true;
			this.rbExcelToTable.Location = new Point(90, 21);
			ExcelToTableDesigner.SetControlName(this.rbExcelToTable, ExcelToTableDesigner.GetResourceString(12576));
			this.rbExcelToTable.Size = new Size(149, 16);
			this.rbExcelToTable.TabIndex = 1;
			ExcelToTableDesigner.SetTabStop(this.rbExcelToTable, true);
			this.rbExcelToTable.Text = (string)ExcelToTableDesigner.GetResourceString(12616);
			this.rbExcelToTable.UseVisualStyleBackColor = true;
			this.rbTableToExcel.AutoSize = true;
			this.rbTableToExcel.Location = new Point(262, 21);
			ExcelToTableDesigner.SetControlName(this.rbTableToExcel, ExcelToTableDesigner.GetResourceString(12646));
			this.rbTableToExcel.Size = new Size(149, 16);
			this.rbTableToExcel.TabIndex = 1;
			this.rbTableToExcel.TabStop = true;
			this.rbTableToExcel.Text = (string)ExcelToTableDesigner.GetResourceString(12686);
			this.rbTableToExcel.UseVisualStyleBackColor = true;
			this.lblFilePath.AutoSize = true;
			this.lblFilePath.Location = new Point(26, 57);
			this.lblFilePath.Name = StringResources.StringTable.j4r2aovKf2(74);
			this.lblFilePath.Size = new Size(59, 12);
			this.lblFilePath.TabIndex = 0;
			this.lblFilePath.Text = StringResources.StringTable.j4r2aovKf2(12716);
			this.lblSheetName.AutoSize = true;
			this.lblSheetName.Location = new Point(26, 95);
			ExcelToTableDesigner.SetControlName(this.lblSheetName, ExcelToTableDesigner.GetResourceString(100));
			this.lblSheetName.Size = new Size(59, 12);
			this.lblSheetName.TabIndex = 0;
			this.lblSheetName.Text = StringResources.StringTable.j4r2aovKf2(12734);
			ExcelToTableDesigner.SetLocation(this.tbExcelFilePath, new Point(90, 53));
			this.tbExcelFilePath.Name = StringResources.StringTable.j4r2aovKf2(12752);
			this.tbExcelFilePath.Size = new Size(321, 21);
			this.tbExcelFilePath.TabIndex = 2;
			this.tbSheetName.Location = new Point(90, 92);
			ExcelToTableDesigner.SetControlName(this.tbSheetName, StringResources.StringTable.j4r2aovKf2(12786));
			this.tbSheetName.Size = new Size(134, 21);
			this.tbSheetName.TabIndex = 2;
			this.lblTableVarName.AutoSize = true;
			this.lblTableVarName.Location = new Point(26, 136);
			this.lblTableVarName.Name = StringResources.StringTable.j4r2aovKf2(124);
			this.lblTableVarName.Size = new Size(53, 12);
			ExcelToTableDesigner.SetTabIndex(this.lblTableVarName, 0);
			this.lblTableVarName.Text = StringResources.StringTable.j4r2aovKf2(12812);
			this.svTableVarName.Location = new Point(90, 132);
			this.svTableVarName.Name = (string)ExcelToTableDesigner.GetResourceString(12824);
			ExcelToTableDesigner.SetSize(this.svTableVarName, new Size(161, 23));
			ExcelToTableDesigner.SetTabIndex(this.svTableVarName, 3);
			ExcelToTableDesigner.SetTableVarName(this.svTableVarName, "");
			this.llInsertPath.AutoSize = true;
			this.llInsertPath.Location = new Point(443, 58);
			this.llInsertPath.Name = StringResources.StringTable.j4r2aovKf2(1220);
			this.llInsertPath.Size = new Size(65, 12);
			ExcelToTableDesigner.SetTabIndex(this.llInsertPath, 6);
			this.llInsertPath.TabStop = true;
			ExcelToTableDesigner.SetControlText(this.llInsertPath, StringResources.StringTable.j4r2aovKf2(1250));
			ExcelToTableDesigner.AddLinkClickedHandler(this.llInsertPath, new LinkLabelLinkClickedEventHandler(this.InsertPathLink_LinkClicked));
			this.ivFilePath.Location = new Point(417, 55);
			this.ivFilePath.Name = StringResources.StringTable.j4r2aovKf2(12856);
			ExcelToTableDesigner.SetSize(this.ivFilePath, new Size(20, 23));
			this.ivFilePath.TabIndex = 5;
			this.ivSheetName.Location = new Point(231, 92);
			ExcelToTableDesigner.SetControlName(this.ivSheetName, StringResources.StringTable.j4r2aovKf2(12890));
			ExcelToTableDesigner.SetSize(this.ivSheetName, new Size(20, 23));
			ExcelToTableDesigner.SetTabIndex(this.ivSheetName, 5);
			this.cbOverWrite.AutoSize = true;
			this.cbOverWrite.Location = new Point(445, 23);
			this.cbOverWrite.Name = StringResources.StringTable.j4r2aovKf2(12916);
			ExcelToTableDesigner.SetSize(this.cbOverWrite, new Size(96, 16));
			this.cbOverWrite.TabIndex = 7;
			this.cbOverWrite.Text = StringResources.StringTable.j4r2aovKf2(12942);
			this.cbOverWrite.UseVisualStyleBackColor = true;
			ExcelToTableDesigner.SetAutoSize(this.lblTip, true);
			ExcelToTableDesigner.SetForeColor(this.lblTip, Color.Green);
			this.lblTip.Location = new Point(88, 176);
			ExcelToTableDesigner.SetControlName(this.lblTip, StringResources.StringTable.j4r2aovKf2(228));
			this.lblTip.Size = new Size(353, 12);
			this.lblTip.TabIndex = 8;
			this.lblTip.Text = (string)ExcelToTableDesigner.GetResourceString(12958);
			this.llBrowse.AutoSize = true;
			this.llBrowse.Location = new Point(514, 58);
			this.llBrowse.Name = StringResources.StringTable.j4r2aovKf2(1266);
			ExcelToTableDesigner.SetSize(this.llBrowse, new Size(41, 12));
			ExcelToTableDesigner.SetTabIndex(this.llBrowse, 9);
			this.llBrowse.TabStop = true;
			this.llBrowse.Text = StringResources.StringTable.j4r2aovKf2(1284);
			this.llBrowse.LinkClicked += new LinkLabelLinkClickedEventHandler(this.BrowseLink_LinkClicked);
			this.AutoScaleDimensions = new SizeF(6f, 12f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Name = StringResources.StringTable.j4r2aovKf2(13030);
			this.scActivityUI.Panel1.ResumeLayout(false);
			ExcelToTableDesigner.PerformControlLayout(this.scActivityUI.Panel1);
			ExcelToTableDesigner.ResumeControlLayout(ExcelToTableDesigner.GetPanel2(this.scActivityUI), false);
			this.scActivityUI.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.scActivityUI).EndInit();
			this.scActivityUI.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Path and sheet name are trimmed before saving, but the table variable name is not.
		/// </summary>
		private void SaveActivityValues()
		{
			// Values are trimmed only here, not in SetActivity. For example, " C:\a.xlsx " is
			// saved as "C:\a.xlsx", and reopening the step shows the trimmed path.
			this.currentActivity.ExcelFilePath = this.tbExcelFilePath.Text.Trim();
			this.currentActivity.SheetName = this.tbSheetName.Text.Trim();
			this.currentActivity.TableVarName = this.svTableVarName.VarName;
			// The step name is stored exactly as typed, without the trimming applied to the path
			// and sheet.
			ExcelToTableDesigner.SetActivityName(this.currentActivity, this.tbActivityName.Text);
			this.currentActivity.OverWrite = this.cbOverWrite.Checked;
			// With neither radio checked, the saved direction keeps its previous value.
			if (this.rbExcelToTable.Checked)
			{
				// Both radio buttons sit in Panel1, so at most one is checked. The order of these
				// tests only matters when neither is checked.
				this.currentActivity.ExcelToTableType = ExcelToTableType.ToTable;
			}
			else if (ExcelToTableDesigner.IsChecked(this.rbTableToExcel))
			{
				this.currentActivity.ExcelToTableType = ExcelToTableType.ToFile;
			}
		}

		/// <summary>
		/// These helpers cast their arguments and throw InvalidCastException if passed the wrong
		/// type.
		/// </summary>
		internal static void SetTableVarName(object control, object value)
		{
			((SelectVarName)control).VarName = (string)value;
		}

		/// <summary>
		/// Returns object, so the caller has to cast the result back to string.
		/// </summary>
		internal static object GetActivityName(object activity)
		{
			return ((Activity)activity).Name;
		}

		internal static void SetRadioChecked(object control, bool value)
		{
			((RadioButton)control).Checked = value;
		}

		/// <summary>
		/// Used for both a text box and a link label, because it accepts any Control.
		/// </summary>
		internal static void SetControlText(object control, object value)
		{
			((Control)control).Text = (string)value;
		}

		internal static void DisposeObject(object value)
		{
			((IDisposable)value).Dispose();
		}

		internal static void BeginInitialize(object value)
		{
			((System.ComponentModel.ISupportInitialize)value).BeginInit();
		}

		internal static void SuspendControlLayout(object control)
		{
			((Control)control).SuspendLayout();
		}

		/// <summary>
		/// Returns object, and InitializeComponent casts the result back to
		/// Control.ControlCollection before adding to it.
		/// </summary>
		internal static object GetControls(object control)
		{
			return ((Control)control).Controls;
		}

		internal static void AddControl(object controls, object control)
		{
			((Control.ControlCollection)controls).Add((Control)control);
		}

		internal static object GetPanel1(object splitContainer)
		{
			return ((SplitContainer)splitContainer).Panel1;
		}

		internal static void SetControlName(object control, object value)
		{
			((Control)control).Name = (string)value;
		}

		internal static void SetTabIndex(object control, int value)
		{
			((Control)control).TabIndex = value;
		}

		/// <summary>
		/// Wraps the string-table lookup for an id. Callers cast the object result to string.
		/// </summary>
		internal static object GetResourceString(int id)
		{
			return StringResources.StringTable.j4r2aovKf2(id);
		}

		/// <summary>
		/// Casts to RadioButton rather than Control, so unlike the other setters it accepts only
		/// radio buttons.
		/// </summary>
		internal static void SetTabStop(object control, bool value)
		{
			((RadioButton)control).TabStop = value;
		}

		internal static void SetLocation(object control, System.Drawing.Point value)
		{
			((Control)control).Location = value;
		}

		internal static void SetSize(object control, System.Drawing.Size value)
		{
			((Control)control).Size = value;
		}

		/// <summary>
		/// The handler is added with +=, so calling this twice for the same handler would run it
		/// twice per click.
		/// </summary>
		internal static void AddLinkClickedHandler(object control, object handler)
		{
			((LinkLabel)control).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
		}

		internal static void SetAutoSize(object control, bool value)
		{
			((Control)control).AutoSize = value;
		}

		internal static void SetForeColor(object control, System.Drawing.Color value)
		{
			((Control)control).ForeColor = value;
		}

		internal static void PerformControlLayout(object control)
		{
			((Control)control).PerformLayout();
		}

		internal static object GetPanel2(object splitContainer)
		{
			return ((SplitContainer)splitContainer).Panel2;
		}

		/// <summary>
		/// Passing false skips the immediate layout pass. InitializeComponent then calls
		/// PerformLayout on the panels itself.
		/// </summary>
		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((Control)control).ResumeLayout(performLayout);
		}

		internal static void SetActivityName(object activity, object value)
		{
			((Activity)activity).Name = (string)value;
		}

		internal static bool IsChecked(object control)
		{
			// SaveActivityValues uses this for the second direction test only, after the first
			// radio button was read directly.
			return ((RadioButton)control).Checked;
		}
	}
}
