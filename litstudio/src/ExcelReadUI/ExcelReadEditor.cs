/*
 * Edits a ReadActivity through this form. SetActivity copies the activity's fields into the
 * controls, checking one radio button, which raises ReadTypeChanged to show or hide inputs for
 * that read type. SaveReadActivity, set as SaveActivity in the constructor, writes every control
 * back into the same ReadActivity object. SetActivity must run before any save, because
 * readActivity is assigned only there.
 */
using System;
using litexcel;
using litsdk;

namespace ExcelReadUI
{
    internal partial class ExcelReadEditor : ILitUI
    {
        /// <summary>
        /// The activity given to SetActivity; saves write straight into this instance.
        /// </summary>
        private ReadActivity readActivity;

        public ExcelReadEditor()
        {
            InitializeComponent();
            // Passes each row/column text box to its InsertVarName control, which sits beside that
            // box.
            insertVarRowStart.ShowVarName(true, false, true, textBoxRowStart);
            insertVarColStart.ShowVarName(true, false, true, textBoxColStart);
            insertVarRowEnd.ShowVarName(true, false, true, textBoxRowEnd);
            insertVarColEnd.ShowVarName(true, false, true, textBoxColEnd);
            PrepareComboBox(comboBoxExcelName);
            // The host calls SaveActivity to commit the edits, so this must point at
            // SaveReadActivity.
            SaveActivity = SaveReadActivity;
        }

        public override string ActivityType => StringResources.StringTable.j4r2aovKf2(13356);

        public override void SetActivity(Activity activity)
        {
            // The activity must be a ReadActivity; for any other type the cast yields null and the
            // next line throws NullReferenceException.
            this.readActivity = activity as ReadActivity;

            tbActivityName.Text = this.readActivity.Name;
            selectVarName.VarName = this.readActivity.SaveVarName;

            // Checking a radio button raises CheckedChanged, so ReadTypeChanged runs from here and
            // sets the layout. An unlisted ReadType leaves the current selection and layout as
            // they were.
            switch (this.readActivity.ReadType)
            {
                case ReadType.Sheet:
                    this.radioButtonSheet.Checked = true;
                    break;
                case ReadType.Range:
                    this.radioButtonRange.Checked = true;
                    break;
                case ReadType.Cell:
                    this.radioButtonCell.Checked = true;
                    break;
                case ReadType.OneSheet:
                    this.radioButtonOneSheet.Checked = true;
                    break;
                default:
                    break;
            }
            // Every field is loaded whatever the read type, so values in hidden boxes survive a
            // switch of type.
            this.textBoxColStart.Text = this.readActivity.ColStart;
            this.comboBoxExcelName.Text = this.readActivity.ExcelName;
            this.textBoxRowStart.Text = this.readActivity.RowStart;
            this.textBoxColEnd.Text = this.readActivity.ColEnd;
            this.checkBoxLastRow.Checked = this.readActivity.LastRow;
            this.checkBoxLastCol.Checked = this.readActivity.LastCol;
            this.checkBoxFirstRowHeader.Checked = this.readActivity.SelectFirstIsHeader;
            this.textBoxRowEnd.Text = this.readActivity.RowEnd;
        }

        /// <summary>
        /// 读取类型改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ReadTypeChanged(object sender, EventArgs e)
        {
            // Shows all start inputs first, and each branch below then hides what its type does
            // not use. Without this reset, a box hidden for Cell would stay hidden after switching
            // to Range.
            this.insertVarColStart.Visible = this.insertVarRowStart.Visible = this.textBoxColStart.Visible = true;
            this.textBoxRowStart.Visible = this.labelColStart.Visible = this.labelRowStart.Visible = this.labelStart.Visible = true;

            if (this.radioButtonRange.Checked)
            {
                this.labelStart.Text = StringResources.StringTable.j4r2aovKf2(13402);
                // panelRangeEnd, with the end row/column and the last-row and last-column boxes,
                // is shown only for Sheet.
                this.panelRangeEnd.Visible = false;
                this.selectVarName.ShowVarName(true, false, true, false);
            }
            else if (this.radioButtonSheet.Checked)
            {
                this.labelStart.Text = StringResources.StringTable.j4r2aovKf2(13416);
                this.panelRangeEnd.Visible = true;
                this.selectVarName.ShowVarName(false, false, false, true);
            }
            else if (this.radioButtonCell.Checked)
            {
                // Cell keeps only the row start input; OneSheet below keeps only the column start
                // input.
                this.labelStart.Visible = false;
                this.textBoxColStart.Visible = this.insertVarColStart.Visible = this.labelColStart.Visible = false;
                this.panelRangeEnd.Visible = false;
                this.selectVarName.ShowVarName(false, true, false, false);
            }
            else if (this.radioButtonOneSheet.Checked)
            {
                this.labelStart.Visible = false;
                this.textBoxRowStart.Visible = this.insertVarRowStart.Visible = this.labelRowStart.Visible = false;
                this.panelRangeEnd.Visible = false;
                this.selectVarName.ShowVarName(false, true, false, false);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // components may be null, hence the null-conditional call.
                this.components?.Dispose();
            }
            base.Dispose(disposing);
        }

        internal static void PrepareComboBox(object comboBox)
        {
            // The cast throws InvalidCastException if the argument is not a ComboBox.
            ExcelActivityUi.ActivityComboFiller.PopulateExcelNames((System.Windows.Forms.ComboBox)comboBox);
        }

        private void SaveReadActivity()
        {
            this.readActivity.Name = this.tbActivityName.Text;
            this.readActivity.SaveVarName = this.selectVarName.VarName;
            // If no radio button is checked, ReadType keeps its earlier value. All fields below
            // are saved even when their controls are hidden.
            if (this.radioButtonSheet.Checked)
            {
                this.readActivity.ReadType = ReadType.Sheet;
            }
            else if (this.radioButtonRange.Checked)
            {
                this.readActivity.ReadType = ReadType.Range;
            }
            else if (this.radioButtonCell.Checked)
            {
                this.readActivity.ReadType = ReadType.Cell;
            }
            else if (this.radioButtonOneSheet.Checked)
            {
                this.readActivity.ReadType = ReadType.OneSheet;
            }
            this.readActivity.ColStart = this.textBoxColStart.Text;
            this.readActivity.ExcelName = this.comboBoxExcelName.Text;
            this.readActivity.RowStart = this.textBoxRowStart.Text;
            this.readActivity.ColEnd = this.textBoxColEnd.Text;
            this.readActivity.LastRow = this.checkBoxLastRow.Checked;
            this.readActivity.LastCol = this.checkBoxLastCol.Checked;
            this.readActivity.SelectFirstIsHeader = this.checkBoxFirstRowHeader.Checked;
            this.readActivity.RowEnd = this.textBoxRowEnd.Text;
        }
    }
}
