/*
 * Settings panel for a workbook-save activity. SetActivity copies the activity's workbook name,
 * close-after-save flag, save type and save-as path into the controls. SaveToActivity writes them
 * back; the constructor registers it as the SaveActivity callback. The three save-type radio
 * buttons share one CheckedChanged handler that shows the path row only for the save-as-file
 * option, and the browse and insert links fill the path box. The internal static helpers take
 * object parameters and cast each one to the WinForms type they need, so a wrong argument type
 * throws InvalidCastException.
 */
using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using litsdk;

namespace App.ExcelSave
{
    /// <summary>
    /// Settings panel that copies a save-workbook activity into its controls and writes the edits
    /// back.
    /// </summary>
    class SaveExcelActivityUI : ILitUI
    {
        /// <summary>
        /// Set only by SetActivity and read by SaveToActivity, so it is null until an activity has
        /// been loaded.
        /// </summary>
        private litexcel.SaveActivity activity;

        public SaveExcelActivityUI()
        {
            // Called before InitializeComponent and its StringTable lookups.
            App.Startup.Bootstrapper.Initialize();
            this.InitializeComponent();
            // Must follow InitializeComponent, which creates cbExcelName; before that the combo
            // box field is still null.
            PopulateExcelNameList(this.cbExcelName);
            // Registers the callback that writes the control values back to the activity.
            this.SaveActivity = new Action(this.SaveToActivity);
            // The variable picker inserts into the save-as path box.
            this.insertVarName.ShowVarName(showUnknowVar: true, showConfigVal: true, showRootProperty: false, this.tbSaveAsPath);
        }

        /// <summary>
        /// The display name of the activity type comes from the string table rather than a literal.
        /// </summary>
        public override string ActivityType => StringResources.StringTable.GetString(13978);

        public override void SetActivity(Activity step)
        {
            // Expects a litexcel.SaveActivity. The as-cast yields null for any other activity
            // type.
            activity = (step as litexcel.SaveActivity);
            // The activity is first dereferenced here, so a null from the as-cast throws before
            // any control is filled.
            SetControlText(tbActivityName, (string)GetActivityName(activity));
            SetControlText(cbExcelName, activity.ExcelName);
            // The path is loaded even when save type is not save-as-file, so a hidden text box
            // still carries the stored path.
            tbSaveAsPath.Text = activity.SaveAsPath;
            cbCloseAfterSave.Checked = activity.CloseAfterSave;
            // Setting Checked raises CheckedChanged, so loading a save type also syncs the path
            // controls' visibility. A SaveType outside these three cases leaves every radio button
            // as it was.
            switch (activity.SaveType)
            {
                case litexcel.SaveType.Default:
                    rbDefault.Checked = true;
                    break;
                case litexcel.SaveType.ExcelFile:
                    rbExcelFile.Checked = true;
                    break;
                case litexcel.SaveType.WebFile:
                    rbWebFile.Checked = true;
                    break;
            }
        }

        /// <summary>
        /// Example: moving from save-as-file to web fires twice, once as rbExcelFile clears and
        /// once as rbWebFile sets. Both runs read rbExcelFile as false, so the path row ends
        /// hidden.
        /// </summary>
        private void OnSaveTypeChanged(object sender, EventArgs e)
        {
            // The handler is wired to all three radio buttons, so it runs for both the one being
            // cleared and the one being set. Visibility depends only on rbExcelFile. The path
            // label, text box and variable picker show only for a save-as file, and the web option
            // hides them too.
            SetVisible(lblPath, tbSaveAsPath.Visible = (insertVarName.Visible = rbExcelFile.Checked));
        }

        private void OnBrowseLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using SaveFileDialog dialog = new SaveFileDialog();
            // The filter and default extension both come from the string table. Assigning a filter
            // that is not in valid pattern form makes FileDialog throw ArgumentException.
            SetDialogFilter(dialog, StringResources.StringTable.GetString(12518));
            dialog.DefaultExt = StringResources.StringTable.GetString(12562);
            // Only OK replaces the path. Cancelling leaves the current text unchanged.
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                SetControlText(tbSaveAsPath, dialog.FileName);
            }
        }

        private void OnInsertTextLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Inserts the link label's own text at the path box.
            InsertVariableText(tbSaveAsPath, llInsertText.Text);
        }

        /// <summary>
        /// The designer container is disposed only on an explicit Dispose, not from a finalizer;
        /// base.Dispose then releases the control itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the child controls and places them in Panel1 of scActivityUI, which this method
        /// uses but does not create. Layout is suspended while properties are set and resumed at
        /// the end. Every Name and Text comes from the string table. The three radio buttons share
        /// a container, which makes them mutually exclusive, and they share one handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblPath = new System.Windows.Forms.Label();
            this.insertVarName = new litsdk.InsertVarName();
            this.tbSaveAsPath = new System.Windows.Forms.TextBox();
            this.cbCloseAfterSave = new System.Windows.Forms.CheckBox();
            this.cbExcelName = new System.Windows.Forms.ComboBox();
            this.lblExcelName = new System.Windows.Forms.Label();
            this.rbWebFile = new System.Windows.Forms.RadioButton();
            this.rbExcelFile = new System.Windows.Forms.RadioButton();
            this.rbDefault = new System.Windows.Forms.RadioButton();
            this.lblSaveAs = new System.Windows.Forms.Label();
            this.llBrowse = new System.Windows.Forms.LinkLabel();
            this.llInsertText = new System.Windows.Forms.LinkLabel();
            this.lblTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI
            // 
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.lblTip);
            this.scActivityUI.Panel1.Controls.Add(this.llInsertText);
            this.scActivityUI.Panel1.Controls.Add(this.llBrowse);
            this.scActivityUI.Panel1.Controls.Add(this.rbWebFile);
            this.scActivityUI.Panel1.Controls.Add(this.rbExcelFile);
            this.scActivityUI.Panel1.Controls.Add(this.rbDefault);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarName);
            this.scActivityUI.Panel1.Controls.Add(this.tbSaveAsPath);
            this.scActivityUI.Panel1.Controls.Add(this.cbCloseAfterSave);
            this.scActivityUI.Panel1.Controls.Add(this.cbExcelName);
            this.scActivityUI.Panel1.Controls.Add(this.lblSaveAs);
            this.scActivityUI.Panel1.Controls.Add(this.lblExcelName);
            this.scActivityUI.Panel1.Controls.Add(this.lblPath);
            // 
            // lblPath
            // 
            this.lblPath.AutoSize = true;
            this.lblPath.Location = new System.Drawing.Point(40, 104);
            this.lblPath.Name = StringResources.StringTable.GetString(14024);
            this.lblPath.Size = new System.Drawing.Size(41, 12);
            this.lblPath.TabIndex = 0;
            this.lblPath.Text = StringResources.StringTable.GetString(14044);
            // 
            // insertVarName
            // 
            this.insertVarName.Location = new System.Drawing.Point(438, 101);
            this.insertVarName.Name = StringResources.StringTable.GetString(14132);
            this.insertVarName.Size = new System.Drawing.Size(16, 16);
            this.insertVarName.TabIndex = 9;
            // 
            // tbSaveAsPath
            // 
            this.tbSaveAsPath.Location = new System.Drawing.Point(86, 100);
            this.tbSaveAsPath.Name = StringResources.StringTable.GetString(14104);
            this.tbSaveAsPath.Size = new System.Drawing.Size(346, 21);
            this.tbSaveAsPath.TabIndex = 8;
            // 
            // cbCloseAfterSave
            // 
            this.cbCloseAfterSave.AutoSize = true;
            this.cbCloseAfterSave.Location = new System.Drawing.Point(298, 63);
            this.cbCloseAfterSave.Name = StringResources.StringTable.GetString(14054);
            this.cbCloseAfterSave.Size = new System.Drawing.Size(84, 16);
            this.cbCloseAfterSave.TabIndex = 7;
            this.cbCloseAfterSave.Text = StringResources.StringTable.GetString(14090);
            this.cbCloseAfterSave.UseVisualStyleBackColor = true;
            // 
            // cbExcelName
            // 
            this.cbExcelName.FormattingEnabled = true;
            this.cbExcelName.Location = new System.Drawing.Point(86, 23);
            this.cbExcelName.Name = StringResources.StringTable.GetString(11762);
            this.cbExcelName.Size = new System.Drawing.Size(148, 20);
            this.cbExcelName.TabIndex = 6;
            // 
            // lblExcelName
            // 
            this.lblExcelName.AutoSize = true;
            this.lblExcelName.Location = new System.Drawing.Point(23, 27);
            this.lblExcelName.Name = StringResources.StringTable.GetString(100);
            this.lblExcelName.Size = new System.Drawing.Size(59, 12);
            this.lblExcelName.TabIndex = 5;
            this.lblExcelName.Text = StringResources.StringTable.GetString(11744);
            // 
            // rbWebFile
            // 
            this.rbWebFile.AutoSize = true;
            this.rbWebFile.Location = new System.Drawing.Point(205, 63);
            this.rbWebFile.Name = StringResources.StringTable.GetString(14200);
            this.rbWebFile.Size = new System.Drawing.Size(59, 16);
            this.rbWebFile.TabIndex = 10;
            this.rbWebFile.TabStop = true;
            this.rbWebFile.Text = StringResources.StringTable.GetString(14226);
            this.rbWebFile.UseVisualStyleBackColor = true;
            this.rbWebFile.CheckedChanged += new System.EventHandler(this.OnSaveTypeChanged);
            // 
            // rbExcelFile
            // 
            this.rbExcelFile.AutoSize = true;
            this.rbExcelFile.Location = new System.Drawing.Point(139, 63);
            this.rbExcelFile.Name = StringResources.StringTable.GetString(14180);
            this.rbExcelFile.Size = new System.Drawing.Size(59, 16);
            this.rbExcelFile.TabIndex = 10;
            this.rbExcelFile.TabStop = true;
            this.rbExcelFile.Text = StringResources.StringTable.GetString(14044);
            this.rbExcelFile.UseVisualStyleBackColor = true;
            this.rbExcelFile.CheckedChanged += new System.EventHandler(this.OnSaveTypeChanged);
            // 
            // rbDefault
            // 
            this.rbDefault.AutoSize = true;
            this.rbDefault.Location = new System.Drawing.Point(86, 63);
            this.rbDefault.Name = StringResources.StringTable.GetString(14164);
            this.rbDefault.Size = new System.Drawing.Size(47, 16);
            this.rbDefault.TabIndex = 10;
            this.rbDefault.TabStop = true;
            this.rbDefault.Text = StringResources.StringTable.GetString(1650);
            this.rbDefault.UseVisualStyleBackColor = true;
            this.rbDefault.CheckedChanged += new System.EventHandler(this.OnSaveTypeChanged);
            // 
            // lblSaveAs
            // 
            this.lblSaveAs.AutoSize = true;
            this.lblSaveAs.Location = new System.Drawing.Point(23, 65);
            this.lblSaveAs.Name = StringResources.StringTable.GetString(74);
            this.lblSaveAs.Size = new System.Drawing.Size(53, 12);
            this.lblSaveAs.TabIndex = 5;
            this.lblSaveAs.Text = StringResources.StringTable.GetString(14152);
            // 
            // llBrowse
            // 
            this.llBrowse.AutoSize = true;
            this.llBrowse.Location = new System.Drawing.Point(529, 103);
            this.llBrowse.Name = StringResources.StringTable.GetString(1266);
            this.llBrowse.Size = new System.Drawing.Size(41, 12);
            this.llBrowse.TabIndex = 11;
            this.llBrowse.TabStop = true;
            this.llBrowse.Text = StringResources.StringTable.GetString(1284);
            this.llBrowse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnBrowseLinkClicked);
            // 
            // llInsertText
            // 
            this.llInsertText.AutoSize = true;
            this.llInsertText.Location = new System.Drawing.Point(459, 104);
            this.llInsertText.Name = StringResources.StringTable.GetString(1220);
            this.llInsertText.Size = new System.Drawing.Size(65, 12);
            this.llInsertText.TabIndex = 12;
            this.llInsertText.TabStop = true;
            this.llInsertText.Text = StringResources.StringTable.GetString(1250);
            this.llInsertText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnInsertTextLinkClicked);
            // 
            // lblTip
            // 
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.Green;
            this.lblTip.Location = new System.Drawing.Point(251, 27);
            this.lblTip.Name = StringResources.StringTable.GetString(276);
            this.lblTip.Size = new System.Drawing.Size(233, 12);
            this.lblTip.TabIndex = 40;
            this.lblTip.Text = StringResources.StringTable.GetString(12112);
            // 
            // SaveExcelActivityUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringResources.StringTable.GetString(14236);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Each value is read straight from its control, so the controls must already hold what
        /// SetActivity loaded plus any user edits.
        /// </summary>
        private void SaveToActivity()
        {
            activity.ExcelName = cbExcelName.Text;
            activity.CloseAfterSave = cbCloseAfterSave.Checked;
            // If no radio button is checked, SaveType keeps whatever value the activity already
            // had.
            if (rbDefault.Checked)
            {
                activity.SaveType = litexcel.SaveType.Default;
            }
            else if (rbWebFile.Checked)
            {
                activity.SaveType = litexcel.SaveType.WebFile;
            }
            else if (rbExcelFile.Checked)
            {
                activity.SaveType = litexcel.SaveType.ExcelFile;
            }
            // The path is written for every save type, so text typed under the save-as option
            // stays on the activity even after switching to default or web.
            activity.SaveAsPath = tbSaveAsPath.Text;
            // Reads the name through the object-returning GetText helper, so the string cast is
            // needed.
            activity.Name = (string)GetText(tbActivityName);
        }

        /// <summary>
        /// Fills the workbook-name list through the shared combo filler; the argument must be a
        /// ComboBox.
        /// </summary>
        internal static void PopulateExcelNameList(object comboBox)
        {
            ExcelActivityUi.ActivityComboFiller.PopulateExcelNames((ComboBox)comboBox);
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static object GetActivityName(object activity)
        {
            return ((Activity)activity).Name;
        }

        internal static void SetVisible(object control, bool visible)
        {
            ((Control)control).Visible = visible;
        }

        internal static void SetDialogFilter(object dialog, object filter)
        {
            ((FileDialog)dialog).Filter = (string)filter;
        }

        internal static void InsertVariableText(object textBox, object text)
        {
            // Delegates to the variable picker's static insert routine with the text box and the
            // text to insert.
            InsertVarName.InsertTextBox((TextBox)textBox, (string)text);
        }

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
            // Returns the first panel of the split container, the panel that InitializeComponent
            // fills with controls.
            return ((SplitContainer)splitContainer).Panel1;
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void SetLocation(object control, Point location)
        {
            ((Control)control).Location = location;
        }

        internal static object LookupString(int id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static void SetAutoSize(object control, bool autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        internal static void SetSize(object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetTabStop(object radioButton, bool tabStop)
        {
            ((RadioButton)radioButton).TabStop = tabStop;
        }

        /// <summary>
        /// Same green that InitializeComponent gives lblTip.
        /// </summary>
        internal static Color GetNoteColor()
        {
            return Color.Green;
        }

        internal static void SetAutoScaleMode(object control, AutoScaleMode autoScaleMode)
        {
            ((ContainerControl)control).AutoScaleMode = autoScaleMode;
        }

        internal static void ApplyLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Ends an initialization that a matching BeginInit started, like the one on scActivityUI.
        /// </summary>
        internal static void EndInitialize(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).EndInit();
        }

        internal static bool IsCheckBoxChecked(object checkBox)
        {
            return ((CheckBox)checkBox).Checked;
        }

        /// <summary>
        /// Casts to RadioButton, so a CheckBox argument throws; IsCheckBoxChecked covers check
        /// boxes.
        /// </summary>
        internal static bool IsChecked(object radioButton)
        {
            return ((RadioButton)radioButton).Checked;
        }

        internal static object GetText(object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// The designer container that Dispose releases when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private Label lblPath;

        private InsertVarName insertVarName;

        private TextBox tbSaveAsPath;

        private CheckBox cbCloseAfterSave;

        private ComboBox cbExcelName;

        private Label lblExcelName;

        /// <summary>
        /// The three save-type options; SaveToActivity checks default, then web, then save-as-file,
        /// and the first checked one sets SaveType.
        /// </summary>
        private RadioButton rbWebFile;

        private RadioButton rbExcelFile;

        private RadioButton rbDefault;

        private Label lblSaveAs;

        private LinkLabel llBrowse;

        private LinkLabel llInsertText;

        private Label lblTip;
    }
}
