/*
 * Editor form for a write activity: it copies a WriteActivity's settings into text boxes, variable
 * selectors, a checkbox and anchor radio buttons, and copies them back when saved. The constructor
 * builds the controls, pairs each variable-insert helper with its text box, fills the
 * workbook-name combo box and hands SaveWriteActivity to SaveActivity. SetActivity must run before
 * any save, because SaveWriteActivity writes into the object it stored. The static helpers take
 * Object, cast it to the matching WinForms type, and get or set one property or call one method.
 */
namespace Litexcel.WriteEditor
{
    using System;
    using System.Windows.Forms;
    using System.ComponentModel;
    using litsdk;
    using litexcel;
    using System.Drawing;

    partial class WriteActivityEditor : ILitUI
    {
        /// <summary>
        /// Set by SetActivity. SaveWriteActivity writes into this same object, so it stays null
        /// until SetActivity has run.
        /// </summary>
        private WriteActivity writeActivity;
        private IContainer components;
        private InsertVarName colStartVarInsert;
        private InsertVarName rowStartVarInsert;
        private TextBox tbColStart;
        private TextBox tbRowStart;
        private Label lblRowStart;
        private Label lblColStart;
        private Label lblWriteVar;
        private Label lblVarTip;
        private SelectVarName writeVarSelect;
        private CheckBox cbIsImage;
        private Label lblImageHint;
        private InsertVarName colWidthVarInsert;
        private InsertVarName rowHeightVarInsert;
        private TextBox tbColWidth;
        private TextBox tbRowHeight;
        private Label lblColWidth;
        private Label lblRowHeight;
        private Panel imageOptionsPanel;
        private RadioButton rbAbsoluteAnchor;
        private Label lblAnchor;
        private RadioButton rbOneCellAnchor;
        private RadioButton rbTwoCellAnchor;
        private Label lblTwoCellAnchor;
        private Label lblOneCellAnchor;
        private Label lblAbsoluteAnchor;
        private ComboBox cbExcelName;
        private Label lblExcelName;

        /// <summary>
        /// Only IsInstanceNull and GetInstance read this static field.
        /// </summary>
        internal static WriteActivityEditor Instance;

        public WriteActivityEditor()
        {
            App.Startup.Bootstrapper.Initialize();
            this.InitializeComponent();

            // The selector gets no text box; each insert helper below is passed the text box it
            // works with.
            this.writeVarSelect.ShowVarName(true, false, false, false);
            this.rowStartVarInsert.ShowVarName(true, false, true, this.tbRowStart);
            this.colStartVarInsert.ShowVarName(true, false, true, this.tbColStart);
            this.rowHeightVarInsert.ShowVarName(true, false, true, this.tbRowHeight);
            this.colWidthVarInsert.ShowVarName(true, false, true, this.tbColWidth);
            // The combo box is filled here, before SetActivity sets its text to the stored
            // workbook name.
            ExcelActivityUi.ActivityComboFiller.PopulateExcelNames(cbExcelName);
            // SaveActivity is given this method, so the base form's save step runs
            // SaveWriteActivity.
            this.SaveActivity = this.SaveWriteActivity;
        }

        public override String ActivityType
        {
            get
            {
                // The display name is looked up by id in the shared string table.
                return StringResources.StringTable.GetString(14568);
            }
        }

        public override void SetActivity(Activity activity)
        {
            // The activity must be a WriteActivity; otherwise "as" gives null and the next line
            // throws NullReferenceException.
            this.writeActivity = activity as WriteActivity;
            SetControlText(this.cbExcelName, this.writeActivity.ExcelName);
            this.tbActivityName.Text = this.writeActivity.Name;
            SetControlText(this.tbRowStart, this.writeActivity.RowStart);
            SetControlText(this.tbColStart, this.writeActivity.ColStart);
            SetControlText(this.tbColWidth, this.writeActivity.ColWidth);
            SetControlText(this.tbRowHeight, this.writeActivity.RowHeight);
            // Setting Checked can raise CheckedChanged, which may toggle the image options panel.
            SetChecked(this.cbIsImage, this.writeActivity.IsImage);

            SetVarName(this.writeVarSelect, this.writeActivity.WriteVarName);

            // Only the three known anchor values select a radio button; any other value leaves the
            // buttons as they were.
            var anchorType = this.writeActivity.AnchorType;
            if (anchorType == AnchorType.TwoCellAnchorEditAndResize)
            {
                this.rbTwoCellAnchor.Checked = true;
            }
            else
            {
                if (anchorType == AnchorType.OneCellAnchorEditOnly)
                {
                    this.rbOneCellAnchor.Checked = true;
                }
                else if (anchorType == AnchorType.AbsoluteAnchor)
                {
                    this.rbAbsoluteAnchor.Checked = true;
                }
            }
        }
        /// <summary>
        /// The image-only settings (size and anchor) are visible only while the image checkbox is
        /// ticked.
        /// </summary>
        private void IsImageCheckedChanged(Object sender, EventArgs e)
        {
            this.imageOptionsPanel.Visible = this.cbIsImage.Checked;
        }

        protected override void Dispose(Boolean disposing)
        {
            // components is null when the designer added no components, so it is checked before
            // Dispose.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }


        private void SaveWriteActivity()
        {
            // The helper returns Object, so the value is cast back to String; the row and column
            // start boxes are read through Text directly and give the same string.
            this.writeActivity.ExcelName = (String)GetControlText(this.cbExcelName);

            this.writeActivity.Name = this.tbActivityName.Text;
            this.writeActivity.RowStart = this.tbRowStart.Text;
            this.writeActivity.ColStart = this.tbColStart.Text;
            this.writeActivity.ColWidth = (String)GetControlText(this.tbColWidth);
            this.writeActivity.RowHeight = (String)GetControlText(this.tbRowHeight);
            this.writeActivity.WriteVarName = (String)GetVarName(this.writeVarSelect);

            // The anchor is tested in order absolute, two-cell, one-cell. If no radio button is
            // checked, AnchorType keeps the value it had before.
            this.writeActivity.IsImage = this.cbIsImage.Checked;
            if (this.rbAbsoluteAnchor.Checked)
            {
                this.writeActivity.AnchorType = AnchorType.AbsoluteAnchor;
            }
            else if (this.rbTwoCellAnchor.Checked)
            {
                this.writeActivity.AnchorType = AnchorType.TwoCellAnchorEditAndResize;
            }
            else if (this.rbOneCellAnchor.Checked)
            {
                this.writeActivity.AnchorType = AnchorType.OneCellAnchorEditOnly;
            }
        }

        internal static bool IsInstanceNull()
        {
            return WriteActivityEditor.Instance == null;
        }

        internal static WriteActivityEditor GetInstance()
        {
            return WriteActivityEditor.Instance;
        }

        /// <summary>
        /// Each helper casts its Object argument; a control of the wrong type throws
        /// InvalidCastException.
        /// </summary>
        internal static void SetControlText(Object control, Object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void SetVarName(Object control, Object varName)
        {
            ((SelectVarName)control).VarName = (string)varName;
        }

        internal static void SetChecked(Object control, Boolean isChecked)
        {
            ((CheckBox)control).Checked = isChecked;
        }

        internal static void SuspendControlLayout(Object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Returns the ControlCollection typed as Object; AddControl casts it back before adding.
        /// </summary>
        internal static Object GetControls(Object control)
        {
            return ((Control)control).Controls;
        }

        internal static void AddControl(Object controls, Object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        /// <summary>
        /// Gives the first panel of a SplitContainer so controls can be added to it through
        /// AddControl.
        /// </summary>
        internal static Object GetSplitPanel1(Object splitContainer)
        {
            return ((SplitContainer)splitContainer).Panel1;
        }

        /// <summary>
        /// Same string-table lookup that ActivityType uses, returned as Object.
        /// </summary>
        internal static Object ResolveStringById(Int32 id)
        {
            return StringResources.StringTable.GetString(id);
        }

        internal static void SetControlSize(Object control, Size size)
        {
            ((Control)control).Size = size;
        }

        internal static void SetControlLocation(Object control, Point point)
        {
            ((Control)control).Location = point;
        }

        internal static void SetControlName(Object control, Object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void SetControlTabIndex(Object control, Int32 tabIndex)
        {
            ((Control)control).TabIndex = tabIndex;
        }

        internal static void SetControlAutoSize(Object control, Boolean autoSize)
        {
            ((Control)control).AutoSize = autoSize;
        }

        /// <summary>
        /// The handler must be an EventHandler; it is added to the checkbox's CheckedChanged event.
        /// </summary>
        internal static void AddCheckedChangedHandler(Object control, Object handler)
        {
            ((CheckBox)control).CheckedChanged += (EventHandler)handler;
        }

        internal static void SetRadioTabStop(Object control, Boolean tabStop)
        {
            ((RadioButton)control).TabStop = tabStop;
        }

        internal static void SetUseVisualStyleBackColor(Object control, Boolean useVisualStyleBackColor)
        {
            ((ButtonBase)control).UseVisualStyleBackColor = useVisualStyleBackColor;
        }

        /// <summary>
        /// Sets the control's Name property, the same property SetControlName sets.
        /// </summary>
        internal static void SetDisplayName(Object control, Object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static void PerformControlLayout(Object control)
        {
            ((Control)control).PerformLayout();
        }

        /// <summary>
        /// Second-panel counterpart of GetSplitPanel1.
        /// </summary>
        internal static Object GetSplitPanel2(Object splitContainer)
        {
            return ((SplitContainer)splitContainer).Panel2;
        }

        /// <summary>
        /// Returns the control's Text as Object; callers cast it to String.
        /// </summary>
        internal static Object GetControlText(Object control)
        {
            return ((Control)control).Text;
        }

        /// <summary>
        /// Returns the selector's current variable name as Object; SaveWriteActivity casts it to
        /// String.
        /// </summary>
        internal static Object GetVarName(Object control)
        {
            return ((SelectVarName)control).VarName;
        }
    }
}
