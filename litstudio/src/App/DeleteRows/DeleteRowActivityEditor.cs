/*
 * Edits a delete-rows Excel activity through a WinForms panel. SetActivity copies the activity's
 * workbook name, delete mode, row range, last-row flag and name into the controls. UpdateActivity,
 * wired as SaveActivity in the constructor, copies those values back into the same
 * deleteRowActivity object. So SetActivity must run before any save. The four mode radio buttons
 * show the row panel for every mode but AllRows.
 */
using System;
using System.Windows.Forms;

namespace App.DeleteRows
{
    internal class DeleteRowActivityEditor : litsdk.ILitUI
    {
        /// <summary>
        /// Null until SetActivity runs; both loading and saving read and write this same instance.
        /// </summary>
        private litexcel.DeleteRowActivity deleteRowActivity;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblSheetName;
        private System.Windows.Forms.ComboBox cbExcelName;
        private System.Windows.Forms.TextBox tbRowEnd;
        private System.Windows.Forms.TextBox tbRowStart;
        private System.Windows.Forms.Label lblRowEnd;
        private System.Windows.Forms.Label lblRowStart;
        private System.Windows.Forms.RadioButton rbAllRows;
        private System.Windows.Forms.RadioButton rbSelectRows;
        private System.Windows.Forms.RadioButton rbRowsAfter;
        private System.Windows.Forms.RadioButton rbRowsBefore;
        private System.Windows.Forms.Label lblDeleteMode;
        private litsdk.InsertVarName ivnRowEnd;
        private litsdk.InsertVarName ivnRowStart;
        private System.Windows.Forms.CheckBox cbLastRow;
        private System.Windows.Forms.Panel pnlRows;
        private System.Windows.Forms.Label lblVarTip;

        public DeleteRowActivityEditor()
        {
            // Must come first, since the lines below use controls that InitializeComponent
            // creates.
            InitializeComponent();
            // Pairs each InsertVarName control with its own row text box: start with start, end
            // with end.
            ivnRowStart.ShowVarName(true, false, true, tbRowStart);
            ivnRowEnd.ShowVarName(true, false, true, tbRowEnd);
            ExcelActivityUi.ActivityComboFiller.PopulateExcelNames(cbExcelName);
            // Saving before SetActivity has set the field would throw NullReferenceException
            // inside UpdateActivity.
            SaveActivity = UpdateActivity;
        }

        public override string ActivityType
        {
            get
            {
                // The type name comes from the string table by id rather than from a literal.
                return StringResources.StringTable.GetString(11688);
            }
        }
        public override void SetActivity(litsdk.Activity activity)
        {
            // A non-DeleteRowActivity argument leaves the field null, so the next line throws
            // NullReferenceException.
            deleteRowActivity = activity as litexcel.DeleteRowActivity;
            // The combo box keeps the default DropDown style, so a name that isn't in its list
            // still shows as typed text.
            cbExcelName.Text = deleteRowActivity.ExcelName;

            // An unmatched type checks no button here, leaving any earlier choice in place.
            switch (deleteRowActivity.DeleteRowType)
            {
                case litexcel.DeleteRowType.AllRows:
                    rbAllRows.Checked = true;
                    break;
                case litexcel.DeleteRowType.SelectRows:
                    this.rbSelectRows.Checked = true;
                    break;
                case litexcel.DeleteRowType.RowsAfter:
                    this.rbRowsAfter.Checked = true;
                    break;
                case litexcel.DeleteRowType.RowsBefore:
                    this.rbRowsBefore.Checked = true;
                    break;
            }
            // Row fields stay text because they may hold variables written in braces, as the green
            // tip label shows.
            tbRowStart.Text = deleteRowActivity.RowStart;
            tbRowEnd.Text = deleteRowActivity.RowEnd;
            // Loaded apart from the mode, so the flag keeps its value even while the panel is
            // hidden.
            cbLastRow.Checked = deleteRowActivity.LastRowNum;

            tbActivityName.Text = deleteRowActivity.Name;
        }
        /// <summary>
        /// All four delete-mode radio buttons share this handler, so it runs on both the unchecking
        /// and the checking button.
        /// </summary>
        private void rbDeleteType_CheckedChanged(object sender, EventArgs e)
        {
            // Setting Checked in SetActivity also raises this handler. Loading AllRows from an
            // unchecked state therefore hides pnlRows, and loading any other mode shows it.
            this.pnlRows.Visible = !this.rbAllRows.Checked;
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
        /// The row labels, boxes, last-row check box and insert buttons all sit in pnlRows, so
        /// hiding that one panel hides the whole row block.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblSheetName = new System.Windows.Forms.Label();
            this.cbExcelName = new System.Windows.Forms.ComboBox();
            this.lblRowStart = new System.Windows.Forms.Label();
            this.lblRowEnd = new System.Windows.Forms.Label();
            this.tbRowStart = new System.Windows.Forms.TextBox();
            this.tbRowEnd = new System.Windows.Forms.TextBox();
            this.lblDeleteMode = new System.Windows.Forms.Label();
            this.rbRowsBefore = new System.Windows.Forms.RadioButton();
            this.rbRowsAfter = new System.Windows.Forms.RadioButton();
            this.rbSelectRows = new System.Windows.Forms.RadioButton();
            this.rbAllRows = new System.Windows.Forms.RadioButton();
            this.ivnRowStart = new litsdk.InsertVarName();
            this.ivnRowEnd = new litsdk.InsertVarName();
            this.cbLastRow = new System.Windows.Forms.CheckBox();
            this.pnlRows = new System.Windows.Forms.Panel();
            this.lblVarTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.pnlRows.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.lblVarTip);
            this.scActivityUI.Panel1.Controls.Add(this.pnlRows);
            this.scActivityUI.Panel1.Controls.Add(this.rbAllRows);
            this.scActivityUI.Panel1.Controls.Add(this.rbSelectRows);
            this.scActivityUI.Panel1.Controls.Add(this.rbRowsAfter);
            this.scActivityUI.Panel1.Controls.Add(this.rbRowsBefore);
            this.scActivityUI.Panel1.Controls.Add(this.lblDeleteMode);
            this.scActivityUI.Panel1.Controls.Add(this.cbExcelName);
            this.scActivityUI.Panel1.Controls.Add(this.lblSheetName);
            // 
            // lblSheetName
            // 
            this.lblSheetName.AutoSize = true;
            this.lblSheetName.Location = new System.Drawing.Point(22, 25);
            this.lblSheetName.Name = "lblSheetName";
            this.lblSheetName.Size = new System.Drawing.Size(59, 12);
            this.lblSheetName.TabIndex = 0;
            this.lblSheetName.Text = "工作表名：";
            // 
            // cbExcelName
            // 
            this.cbExcelName.FormattingEnabled = true;
            this.cbExcelName.Location = new System.Drawing.Point(87, 21);
            this.cbExcelName.Name = "cbExcelName";
            this.cbExcelName.Size = new System.Drawing.Size(177, 20);
            this.cbExcelName.TabIndex = 1;
            // 
            // lblRowStart
            // 
            this.lblRowStart.AutoSize = true;
            this.lblRowStart.Location = new System.Drawing.Point(3, 12);
            this.lblRowStart.Name = "lblRowStart";
            this.lblRowStart.Size = new System.Drawing.Size(53, 12);
            this.lblRowStart.TabIndex = 0;
            this.lblRowStart.Text = "开始行：";
            // 
            // lblRowEnd
            // 
            this.lblRowEnd.AutoSize = true;
            this.lblRowEnd.Location = new System.Drawing.Point(3, 47);
            this.lblRowEnd.Name = "lblRowEnd";
            this.lblRowEnd.Size = new System.Drawing.Size(53, 12);
            this.lblRowEnd.TabIndex = 0;
            this.lblRowEnd.Text = "结束行：";
            // 
            // tbRowStart
            // 
            this.tbRowStart.Location = new System.Drawing.Point(62, 8);
            this.tbRowStart.Name = "tbRowStart";
            this.tbRowStart.Size = new System.Drawing.Size(100, 21);
            this.tbRowStart.TabIndex = 2;
            // 
            // tbRowEnd
            // 
            this.tbRowEnd.Location = new System.Drawing.Point(62, 43);
            this.tbRowEnd.Name = "tbRowEnd";
            this.tbRowEnd.Size = new System.Drawing.Size(100, 21);
            this.tbRowEnd.TabIndex = 2;
            // 
            // lblDeleteMode
            // 
            this.lblDeleteMode.AutoSize = true;
            this.lblDeleteMode.Location = new System.Drawing.Point(28, 63);
            this.lblDeleteMode.Name = "lblDeleteMode";
            this.lblDeleteMode.Size = new System.Drawing.Size(53, 12);
            this.lblDeleteMode.TabIndex = 4;
            this.lblDeleteMode.Text = "删除方式";
            // 
            // rbRowsBefore
            // 
            this.rbRowsBefore.AutoSize = true;
            this.rbRowsBefore.Location = new System.Drawing.Point(88, 61);
            this.rbRowsBefore.Name = "rbRowsBefore";
            this.rbRowsBefore.Size = new System.Drawing.Size(83, 16);
            this.rbRowsBefore.TabIndex = 5;
            this.rbRowsBefore.TabStop = true;
            this.rbRowsBefore.Text = "删除开始行前";
            this.rbRowsBefore.UseVisualStyleBackColor = true;
            this.rbRowsBefore.CheckedChanged += new System.EventHandler(rbDeleteType_CheckedChanged);
            // 
            // rbRowsAfter
            // 
            this.rbRowsAfter.AutoSize = true;
            this.rbRowsAfter.Location = new System.Drawing.Point(177, 61);
            this.rbRowsAfter.Name = "rbRowsAfter";
            this.rbRowsAfter.Size = new System.Drawing.Size(95, 16);
            this.rbRowsAfter.TabIndex = 5;
            this.rbRowsAfter.TabStop = true;
            this.rbRowsAfter.Text = "删除结束行后的行";
            this.rbRowsAfter.UseVisualStyleBackColor = true;
            this.rbRowsAfter.CheckedChanged += new System.EventHandler(rbDeleteType_CheckedChanged);
            // 
            // rbSelectRows
            // 
            this.rbSelectRows.AutoSize = true;
            this.rbSelectRows.Location = new System.Drawing.Point(278, 61);
            this.rbSelectRows.Name = "rbSelectRows";
            this.rbSelectRows.Size = new System.Drawing.Size(83, 16);
            this.rbSelectRows.TabIndex = 5;
            this.rbSelectRows.TabStop = true;
            this.rbSelectRows.Text = "删除指定行";
            this.rbSelectRows.UseVisualStyleBackColor = true;
            this.rbSelectRows.CheckedChanged += new System.EventHandler(rbDeleteType_CheckedChanged);
            // 
            // rbAllRows
            // 
            this.rbAllRows.AutoSize = true;
            this.rbAllRows.Location = new System.Drawing.Point(367, 61);
            this.rbAllRows.Name = "rbAllRows";
            this.rbAllRows.Size = new System.Drawing.Size(83, 16);
            this.rbAllRows.TabIndex = 5;
            this.rbAllRows.TabStop = true;
            this.rbAllRows.Text = "删除所有行";
            this.rbAllRows.UseVisualStyleBackColor = true;
            this.rbAllRows.CheckedChanged += new System.EventHandler(rbDeleteType_CheckedChanged);
            // 
            // ivnRowStart
            // 
            this.ivnRowStart.Location = new System.Drawing.Point(171, 10);
            this.ivnRowStart.Name = "ivnRowStart";
            this.ivnRowStart.Size = new System.Drawing.Size(16, 16);
            this.ivnRowStart.TabIndex = 6;
            // 
            // ivnRowEnd
            // 
            this.ivnRowEnd.Location = new System.Drawing.Point(171, 46);
            this.ivnRowEnd.Name = "ivnRowEnd";
            this.ivnRowEnd.Size = new System.Drawing.Size(16, 16);
            this.ivnRowEnd.TabIndex = 7;
            // 
            // cbLastRow
            // 
            this.cbLastRow.AutoSize = true;
            this.cbLastRow.Location = new System.Drawing.Point(205, 46);
            this.cbLastRow.Name = "cbLastRow";
            this.cbLastRow.Size = new System.Drawing.Size(72, 16);
            this.cbLastRow.TabIndex = 8;
            this.cbLastRow.Text = "最后一行";
            this.cbLastRow.UseVisualStyleBackColor = true;
            // 
            // pnlRows
            // 
            this.pnlRows.Controls.Add(this.lblRowStart);
            this.pnlRows.Controls.Add(this.lblRowEnd);
            this.pnlRows.Controls.Add(this.tbRowStart);
            this.pnlRows.Controls.Add(this.tbRowEnd);
            this.pnlRows.Controls.Add(this.cbLastRow);
            this.pnlRows.Controls.Add(this.ivnRowStart);
            this.pnlRows.Controls.Add(this.ivnRowEnd);
            this.pnlRows.Location = new System.Drawing.Point(24, 92);
            this.pnlRows.Name = "pnlRows";
            this.pnlRows.Size = new System.Drawing.Size(301, 71);
            this.pnlRows.TabIndex = 12;
            // 
            // lblVarTip
            // 
            this.lblVarTip.AutoSize = true;
            this.lblVarTip.ForeColor = System.Drawing.Color.Green;
            this.lblVarTip.Location = new System.Drawing.Point(288, 25);
            this.lblVarTip.Name = "lblVarTip";
            this.lblVarTip.Size = new System.Drawing.Size(233, 12);
            this.lblVarTip.TabIndex = 39;
            this.lblVarTip.Text = "（变量获取：使用{} 来表示获取变量，例如：{ ID }";
            // 
            // DeleteRowActivityEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DeleteRowActivityEditor";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.pnlRows.ResumeLayout(false);
            this.pnlRows.PerformLayout();
            this.ResumeLayout(false);

        }
        /// <summary>
        /// Writes back every field that SetActivity loads.
        /// </summary>
        private void UpdateActivity()
        {
            // Saved as raw text, whether it was picked from the list or typed.
            deleteRowActivity.ExcelName = cbExcelName.Text;

            // With no mode button checked, DeleteRowType keeps its previous value.
            if (this.rbSelectRows.Checked)
                deleteRowActivity.DeleteRowType = litexcel.DeleteRowType.SelectRows;
            else if (rbAllRows.Checked)
                deleteRowActivity.DeleteRowType = litexcel.DeleteRowType.AllRows;
            else if (this.rbRowsBefore.Checked)
                deleteRowActivity.DeleteRowType = litexcel.DeleteRowType.RowsBefore;
            else if (this.rbRowsAfter.Checked)
                deleteRowActivity.DeleteRowType = litexcel.DeleteRowType.RowsAfter;

            // Start, end and last-row values are saved in every mode, so switching modes keeps
            // them.
            deleteRowActivity.RowStart = tbRowStart.Text;
            // Stored unparsed, so a braced variable survives until the activity runs.
            deleteRowActivity.RowEnd = tbRowEnd.Text;
            deleteRowActivity.LastRowNum = cbLastRow.Checked;
            // The name is saved last, after the Excel settings, from the name box that SetActivity
            // fills.
            deleteRowActivity.Name = tbActivityName.Text;
        }
    }
}
