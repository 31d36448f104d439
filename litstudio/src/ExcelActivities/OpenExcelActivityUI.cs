/*
 * Provides the editor panel for a step that opens an Excel workbook, backed by a
 * litexcel.OpenActivity. SetActivity copies the step's name, path, workbook name and sheet name
 * into text boxes. The user edits them directly, inserts variable names into the path or workbook
 * name, or picks a file with a dialog. When the host invokes SaveActivity, the values are written
 * back onto the same activity object. Captions and control names come from
 * StringResources.StringTable by numeric id.
 */
using litsdk;
using System;
using System.Windows.Forms;

namespace ExcelActivities
{
  /// <summary>
  /// scActivityUI, tbActivityName and SaveActivity are not declared here and are used as inherited
  /// members of ILitUI.
  /// </summary>
  internal class OpenExcelActivityUI : ILitUI
  {
    /// <summary>
    /// Assigned by SetActivity and mutated directly by SaveActivityData, so edits land on the
    /// caller's activity object.
    /// </summary>
    private litexcel.OpenActivity activity;
    private System.ComponentModel.IContainer components;
    private Label lblExcelPath;
    private TextBox tbExcelPath;
    private Label lblExcelName;
    private TextBox tbExcelName;
    private InsertVarName ivnExcelPath;
    private LinkLabel llPathVariable;
    private Label lblExcelNameHint;
    private LinkLabel llBrowse;
    private Label lblSheetNameHint;
    /// <summary>
    /// Bound to tbExcelName in the constructor, but InitializeComponent creates it with Visible set
    /// to false.
    /// </summary>
    private InsertVarName ivnExcelName;
    private TextBox tbSheetName;
    private Label lblSheetName;

    public override string ActivityType
    {
      get
      {
        // Looked up through GetString on every read rather than cached.
        return (string)GetString(13062);
      }
    }

    public OpenExcelActivityUI()
    {
      // Runs before any control is created.
      App.Startup.Bootstrapper.Initialize();
      this.InitializeComponent();
       // These calls need the InsertVarName controls and text boxes, so they must come after
       // InitializeComponent creates them.
       ShowInsertVarName(ivnExcelName, true, false, true, tbExcelName);
       ShowInsertVarName(ivnExcelPath, true, false, true, tbExcelPath);
      // The host calls this delegate on save, so SetActivity must have run first or
      // SaveActivityData dereferences a null activity.
      this.SaveActivity = new Action(this.SaveActivityData);
    }

    public override void SetActivity(litsdk.Activity step)
    {
      // step must be a litexcel.OpenActivity; for any other step type the as-cast yields null and the
      // next line throws when reading Name.
      this.activity = step as litexcel.OpenActivity;
        // A null property leaves the box empty, because (string)null casts without error and
        // WinForms shows null text as an empty string.
        SetControlText( tbActivityName, activity.Name);
        SetControlText(tbExcelName, this.activity.ExcelName);
        SetControlText(tbSheetName, this.activity.SheetName);
         SetControlText(tbExcelPath, this.activity.ExcelPath);
    }

    private void llPathVariable_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
       // The link label's own text is what gets inserted into the path box.
       InsertVarName.InsertTextBox(tbExcelPath, (string)GetControlText(llPathVariable));
    }

    private void llBrowse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      using OpenFileDialog openFileDialog = new OpenFileDialog();
      // The filter string comes from the same string table as the captions.
      openFileDialog.Filter = StringResources.StringTable.j4r2aovKf2(12518);
      // Cancelling the dialog leaves the current path untouched.
      if (openFileDialog.ShowDialog() != DialogResult.OK)
        return;
      // The chosen file replaces the whole path text rather than inserting at the caret.
      this.tbExcelPath.Text = openFileDialog.FileName;
    }

    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so it stays null and only the base disposal
      // runs.
      if (disposing && components != null)
        components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Every editor control goes into Panel1 of the inherited split container, with layout
    /// suspended until all are placed. The rows run top to bottom as path (y 21), sheet name (y 57)
    /// and workbook name (y 94). Panel2 is only suspended and resumed.
    /// </summary>
    private void InitializeComponent()
    {
      this.lblExcelPath = new Label();
      this.tbExcelPath = new TextBox();
      this.lblExcelName = new Label();
      this.tbExcelName = new TextBox();
      this.lblExcelNameHint = new Label();
      this.ivnExcelPath = new InsertVarName();
      this.llPathVariable = new LinkLabel();
      this.llBrowse = new LinkLabel();
      this.lblSheetName = new Label();
      this.tbSheetName = new TextBox();
      this.lblSheetNameHint = new Label();
      this.ivnExcelName = new InsertVarName();
      ((System.ComponentModel.ISupportInitialize) this.scActivityUI).BeginInit();
      this.scActivityUI.Panel1.SuspendLayout();
      this.scActivityUI.Panel2.SuspendLayout();
      this.scActivityUI.SuspendLayout();
      this.SuspendLayout();
      this.scActivityUI.Panel1.Controls.Add(this.llBrowse);
      this.scActivityUI.Panel1.Controls.Add(this.ivnExcelPath);
      this.scActivityUI.Panel1.Controls.Add(this.llPathVariable);
      this.scActivityUI.Panel1.Controls.Add(this.lblSheetNameHint);
      this.scActivityUI.Panel1.Controls.Add(this.lblExcelNameHint);
      this.scActivityUI.Panel1.Controls.Add(this.ivnExcelName);
      this.scActivityUI.Panel1.Controls.Add(this.tbSheetName);
      this.scActivityUI.Panel1.Controls.Add(this.tbExcelName);
      this.scActivityUI.Panel1.Controls.Add(this.tbExcelPath);
      this.scActivityUI.Panel1.Controls.Add(this.lblSheetName);
      this.scActivityUI.Panel1.Controls.Add(this.lblExcelName);
      this.scActivityUI.Panel1.Controls.Add(this.lblExcelPath);
      this.lblExcelPath.AutoSize = true;
      this.lblExcelPath.Location = new System.Drawing.Point(31, 25);
      this.lblExcelPath.Name = StringResources.StringTable.j4r2aovKf2(46);
      this.lblExcelPath.Size = new System.Drawing.Size(53, 12);
      this.lblExcelPath.TabIndex = 0;
      this.lblExcelPath.Text = StringResources.StringTable.j4r2aovKf2(13108);
      this.tbExcelPath.Location = new System.Drawing.Point(88, 21);
      this.tbExcelPath.Name = StringResources.StringTable.j4r2aovKf2(13120);
      this.tbExcelPath.Size = new System.Drawing.Size(291, 21);
      this.tbExcelPath.TabIndex = 1;
      this.lblExcelName.AutoSize = true;
      this.lblExcelName.Location = new System.Drawing.Point(19, 97);
      this.lblExcelName.Name = StringResources.StringTable.j4r2aovKf2(100);
      this.lblExcelName.Size = new System.Drawing.Size(65, 12);
      this.lblExcelName.TabIndex = 0;
      this.lblExcelName.Text = StringResources.StringTable.j4r2aovKf2(13146);
      this.tbExcelName.Location = new System.Drawing.Point(88, 94);
      this.tbExcelName.Name = StringResources.StringTable.j4r2aovKf2(13160);
      this.tbExcelName.Size = new System.Drawing.Size(119, 21);
      this.tbExcelName.TabIndex = 3;
      this.lblExcelNameHint.AutoSize = true;
      this.lblExcelNameHint.ForeColor = System.Drawing.Color.Green;
      this.lblExcelNameHint.Location = new System.Drawing.Point(238, 100);
      this.lblExcelNameHint.Name = StringResources.StringTable.j4r2aovKf2(124);
      this.lblExcelNameHint.Size = new System.Drawing.Size(173, 12);
      this.lblExcelNameHint.TabIndex = 5;
      this.lblExcelNameHint.Text = StringResources.StringTable.j4r2aovKf2(13186);
      this.ivnExcelPath.Location = new System.Drawing.Point(389, 22);
      this.ivnExcelPath.Name = StringResources.StringTable.j4r2aovKf2(13218);
      this.ivnExcelPath.Size = new System.Drawing.Size(16, 16);
      this.ivnExcelPath.TabIndex = 7;
      this.llPathVariable.AutoSize = true;
      this.llPathVariable.Location = new System.Drawing.Point(414, 25);
      this.llPathVariable.Name = StringResources.StringTable.j4r2aovKf2(13244);
      this.llPathVariable.Size = new System.Drawing.Size(65, 12);
      this.llPathVariable.TabIndex = 6;
      this.llPathVariable.TabStop = true;
      this.llPathVariable.Text = StringResources.StringTable.j4r2aovKf2(1250);
      this.llPathVariable.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llPathVariable_LinkClicked);
      this.llBrowse.AutoSize = true;
      this.llBrowse.Location = new System.Drawing.Point(485, 25);
      this.llBrowse.Name = StringResources.StringTable.j4r2aovKf2(1266);
      this.llBrowse.Size = new System.Drawing.Size(41, 12);
      this.llBrowse.TabIndex = 8;
      this.llBrowse.TabStop = true;
      this.llBrowse.Text = StringResources.StringTable.j4r2aovKf2(1284);
      this.llBrowse.LinkClicked += new LinkLabelLinkClickedEventHandler(this.llBrowse_LinkClicked);
      this.lblSheetName.AutoSize = true;
      this.lblSheetName.Location = new System.Drawing.Point(19, 60);
      this.lblSheetName.Name = StringResources.StringTable.j4r2aovKf2(74);
      this.lblSheetName.Size = new System.Drawing.Size(65, 12);
      this.lblSheetName.TabIndex = 0;
      this.lblSheetName.Text = StringResources.StringTable.j4r2aovKf2(13266);
      this.tbSheetName.Location = new System.Drawing.Point(88, 57);
      this.tbSheetName.Name = StringResources.StringTable.j4r2aovKf2(12786);
      this.tbSheetName.Size = new System.Drawing.Size(119, 21);
      this.tbSheetName.TabIndex = 3;
      this.lblSheetNameHint.AutoSize = true;
      this.lblSheetNameHint.ForeColor = System.Drawing.Color.Green;
      this.lblSheetNameHint.Location = new System.Drawing.Point(238, 65);
      this.lblSheetNameHint.Name = StringResources.StringTable.j4r2aovKf2(228);
      this.lblSheetNameHint.Size = new System.Drawing.Size(185, 12);
      this.lblSheetNameHint.TabIndex = 5;
      this.lblSheetNameHint.Text = StringResources.StringTable.j4r2aovKf2(13280);
      this.ivnExcelName.Location = new System.Drawing.Point(216, 96);
      this.ivnExcelName.Name = StringResources.StringTable.j4r2aovKf2(13314);
      this.ivnExcelName.Size = new System.Drawing.Size(16, 16);
      this.ivnExcelName.TabIndex = 4;
      this.ivnExcelName.Visible = false;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.Name = StringResources.StringTable.j4r2aovKf2(13340);
      this.scActivityUI.Panel1.ResumeLayout(false);
      this.scActivityUI.Panel1.PerformLayout();
      this.scActivityUI.Panel2.ResumeLayout(false);
      this.scActivityUI.Panel2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize) this.scActivityUI).EndInit();
      this.scActivityUI.ResumeLayout(false);
      this.ResumeLayout(false);
    }

    private void SaveActivityData()
    {
        // Text is never null on a TextBox, so blank input saves as an empty string rather than
        // failing.
        activity.ExcelPath = this.tbExcelPath.Text.Trim();
        activity.ExcelName = this.tbExcelName.Text.Trim();
        // Reading through GetControlText gives the same result as reading Text directly. The
        // object result must be cast back to string before Trim.
        activity.SheetName = ((string)GetControlText(tbSheetName)).Trim();
        // Only the activity name is stored as typed; the path, workbook and sheet names are
        // trimmed, so " a.xlsx " saves as "a.xlsx".
        activity.Name = tbActivityName.Text;
    }

        /// <summary>
        /// Each helper casts its object argument and throws InvalidCastException if given the wrong
        /// control type.
        /// </summary>
        internal static void ShowInsertVarName(object control, bool showUnknowVar, bool showConfigVal, bool showRootProperty, object textBox)
        {
            ((InsertVarName)control).ShowVarName(showUnknowVar, showConfigVal, showRootProperty, (TextBox)textBox);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        /// <summary>
        /// Returns object, so callers cast the result to string, as SaveActivityData and the
        /// path-variable handler do.
        /// </summary>
        internal static object GetControlText(object control)
        {
            return ((Control)control).Text;
        }

        internal static void BeginComponentInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the ControlCollection boxed as object, for use as the first argument of
        /// AddControl.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Panel1 is the panel that InitializeComponent fills with all editor controls.
        /// </summary>
        internal static object GetFirstPanel(object splitContainer)
        {
            return ((SplitContainer)splitContainer).Panel1;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlSize(object control, System.Drawing.Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void SetControlLocation(object control, System.Drawing.Point location)
        {
            ((Control)control).Location = location;
        }

        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        /// <summary>
        /// Matches the green that InitializeComponent sets on both hint labels.
        /// </summary>
        internal static System.Drawing.Color GetHintColor()
        {
            return System.Drawing.Color.Green;
        }

        internal static void SetForeColor(object control, System.Drawing.Color color)
        {
            ((Control)control).ForeColor = color;
        }

        internal static void SetControlVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static void EndComponentInit(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        /// <summary>
        /// ActivityType reads its text through this helper.
        /// </summary>
        internal static object GetString(int id)
        {
           return StringResources.StringTable.j4r2aovKf2(id);
        }
    }
}
