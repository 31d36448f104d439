using litexcel;
using litsdk;

namespace ExcelReadUI
{
    partial class ExcelReadEditor
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.labelStart = new System.Windows.Forms.Label();
            this.labelReadType = new System.Windows.Forms.Label();
            this.comboBoxExcelName = new System.Windows.Forms.ComboBox();
            this.labelExcelName = new System.Windows.Forms.Label();
            this.radioButtonRange = new System.Windows.Forms.RadioButton();
            this.labelRowStart = new System.Windows.Forms.Label();
            this.radioButtonSheet = new System.Windows.Forms.RadioButton();
            this.radioButtonCell = new System.Windows.Forms.RadioButton();
            this.radioButtonOneSheet = new System.Windows.Forms.RadioButton();
            this.textBoxRowStart = new System.Windows.Forms.TextBox();
            this.textBoxColStart = new System.Windows.Forms.TextBox();
            this.labelColStart = new System.Windows.Forms.Label();
            this.labelRangeEnd = new System.Windows.Forms.Label();
            this.textBoxColEnd = new System.Windows.Forms.TextBox();
            this.textBoxRowEnd = new System.Windows.Forms.TextBox();
            this.labelColEnd = new System.Windows.Forms.Label();
            this.labelRowEnd = new System.Windows.Forms.Label();
            this.insertVarRowStart = new litsdk.InsertVarName();
            this.insertVarRowEnd = new litsdk.InsertVarName();
            this.insertVarColEnd = new litsdk.InsertVarName();
            this.insertVarColStart = new litsdk.InsertVarName();
            this.labelSaveVar = new System.Windows.Forms.Label();
            this.selectVarName = new litsdk.SelectVarName();
            this.panelRangeEnd = new System.Windows.Forms.Panel();
            this.checkBoxLastCol = new System.Windows.Forms.CheckBox();
            this.checkBoxLastRow = new System.Windows.Forms.CheckBox();
            this.checkBoxFirstRowHeader = new System.Windows.Forms.CheckBox();
            this.labelTip = new System.Windows.Forms.Label();
            this.labelNote = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.panelRangeEnd.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.labelNote);
            this.scActivityUI.Panel1.Controls.Add(this.labelTip);
            this.scActivityUI.Panel1.Controls.Add(this.checkBoxFirstRowHeader);
            this.scActivityUI.Panel1.Controls.Add(this.panelRangeEnd);
            this.scActivityUI.Panel1.Controls.Add(this.selectVarName);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarColStart);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarRowStart);
            this.scActivityUI.Panel1.Controls.Add(this.textBoxColStart);
            this.scActivityUI.Panel1.Controls.Add(this.textBoxRowStart);
            this.scActivityUI.Panel1.Controls.Add(this.radioButtonOneSheet);
            this.scActivityUI.Panel1.Controls.Add(this.radioButtonCell);
            this.scActivityUI.Panel1.Controls.Add(this.radioButtonSheet);
            this.scActivityUI.Panel1.Controls.Add(this.radioButtonRange);
            this.scActivityUI.Panel1.Controls.Add(this.comboBoxExcelName);
            this.scActivityUI.Panel1.Controls.Add(this.labelExcelName);
            this.scActivityUI.Panel1.Controls.Add(this.labelReadType);
            this.scActivityUI.Panel1.Controls.Add(this.labelColStart);
            this.scActivityUI.Panel1.Controls.Add(this.labelRowStart);
            this.scActivityUI.Panel1.Controls.Add(this.labelSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.labelStart);
            // 
            // labelStart
            // 
            this.labelStart.AutoSize = true;
            this.labelStart.Location = new System.Drawing.Point(28, 85);
            this.labelStart.Name = StringResources.StringTable.j4r2aovKf2(13430);
            this.labelStart.Size = new System.Drawing.Size(65, 12);
            this.labelStart.TabIndex = 0;
            this.labelStart.Text = StringResources.StringTable.j4r2aovKf2(13402);
            // 
            // labelReadType
            // 
            this.labelReadType.AutoSize = true;
            this.labelReadType.Location = new System.Drawing.Point(40, 55);
            this.labelReadType.Name = StringResources.StringTable.j4r2aovKf2(74);
            this.labelReadType.Size = new System.Drawing.Size(53, 12);
            this.labelReadType.TabIndex = 0;
            this.labelReadType.Text = StringResources.StringTable.j4r2aovKf2(13448);
            // 
            // comboBoxExcelName
            // 
            this.comboBoxExcelName.FormattingEnabled = true;
            this.comboBoxExcelName.Location = new System.Drawing.Point(99, 16);
            this.comboBoxExcelName.Name = StringResources.StringTable.j4r2aovKf2(11762);
            this.comboBoxExcelName.Size = new System.Drawing.Size(148, 20);
            this.comboBoxExcelName.TabIndex = 8;
            // 
            // labelExcelName
            // 
            this.labelExcelName.AutoSize = true;
            this.labelExcelName.Location = new System.Drawing.Point(36, 20);
            this.labelExcelName.Name = StringResources.StringTable.j4r2aovKf2(100);
            this.labelExcelName.Size = new System.Drawing.Size(59, 12);
            this.labelExcelName.TabIndex = 7;
            this.labelExcelName.Text = StringResources.StringTable.j4r2aovKf2(11744);
            // 
            // radioButtonRange
            // 
            this.radioButtonRange.AutoSize = true;
            this.radioButtonRange.Location = new System.Drawing.Point(99, 52);
            this.radioButtonRange.Name = StringResources.StringTable.j4r2aovKf2(13460);
            this.radioButtonRange.Size = new System.Drawing.Size(59, 16);
            this.radioButtonRange.TabIndex = 9;
            this.radioButtonRange.TabStop = true;
            this.radioButtonRange.Text = StringResources.StringTable.j4r2aovKf2(13476);
            this.radioButtonRange.UseVisualStyleBackColor = true;
            this.radioButtonRange.CheckedChanged += new System.EventHandler(this.ReadTypeChanged);
            // 
            // labelRowStart
            // 
            this.labelRowStart.AutoSize = true;
            this.labelRowStart.Location = new System.Drawing.Point(99, 84);
            this.labelRowStart.Name = StringResources.StringTable.j4r2aovKf2(13486);
            this.labelRowStart.Size = new System.Drawing.Size(29, 12);
            this.labelRowStart.TabIndex = 0;
            this.labelRowStart.Text = StringResources.StringTable.j4r2aovKf2(13510);
            // 
            // radioButtonSheet
            // 
            this.radioButtonSheet.AutoSize = true;
            this.radioButtonSheet.Location = new System.Drawing.Point(172, 52);
            this.radioButtonSheet.Name = StringResources.StringTable.j4r2aovKf2(13518);
            this.radioButtonSheet.Size = new System.Drawing.Size(71, 16);
            this.radioButtonSheet.TabIndex = 9;
            this.radioButtonSheet.TabStop = true;
            this.radioButtonSheet.Text = StringResources.StringTable.j4r2aovKf2(13538);
            this.radioButtonSheet.UseVisualStyleBackColor = true;
            this.radioButtonSheet.CheckedChanged += new System.EventHandler(this.ReadTypeChanged);
            // 
            // radioButtonCell
            // 
            this.radioButtonCell.AutoSize = true;
            this.radioButtonCell.Location = new System.Drawing.Point(259, 52);
            this.radioButtonCell.Name = StringResources.StringTable.j4r2aovKf2(13550);
            this.radioButtonCell.Size = new System.Drawing.Size(59, 16);
            this.radioButtonCell.TabIndex = 9;
            this.radioButtonCell.TabStop = true;
            this.radioButtonCell.Text = StringResources.StringTable.j4r2aovKf2(13564);
            this.radioButtonCell.UseVisualStyleBackColor = true;
            this.radioButtonCell.CheckedChanged += new System.EventHandler(this.ReadTypeChanged);
            // 
            // radioButtonOneSheet
            // 
            this.radioButtonOneSheet.AutoSize = true;
            this.radioButtonOneSheet.Location = new System.Drawing.Point(335, 52);
            this.radioButtonOneSheet.Name = StringResources.StringTable.j4r2aovKf2(13574);
            this.radioButtonOneSheet.Size = new System.Drawing.Size(59, 16);
            this.radioButtonOneSheet.TabIndex = 9;
            this.radioButtonOneSheet.TabStop = true;
            this.radioButtonOneSheet.Text = StringResources.StringTable.j4r2aovKf2(13588);
            this.radioButtonOneSheet.UseVisualStyleBackColor = true;
            this.radioButtonOneSheet.CheckedChanged += new System.EventHandler(this.ReadTypeChanged);
            // 
            // textBoxRowStart
            // 
            this.textBoxRowStart.Location = new System.Drawing.Point(134, 81);
            this.textBoxRowStart.Name = StringResources.StringTable.j4r2aovKf2(11812);
            this.textBoxRowStart.Size = new System.Drawing.Size(65, 21);
            this.textBoxRowStart.TabIndex = 10;
            // 
            // textBoxColStart
            // 
            this.textBoxColStart.Location = new System.Drawing.Point(278, 81);
            this.textBoxColStart.Name = StringResources.StringTable.j4r2aovKf2(13598);
            this.textBoxColStart.Size = new System.Drawing.Size(65, 21);
            this.textBoxColStart.TabIndex = 10;
            // 
            // labelColStart
            // 
            this.labelColStart.AutoSize = true;
            this.labelColStart.Location = new System.Drawing.Point(243, 85);
            this.labelColStart.Name = StringResources.StringTable.j4r2aovKf2(13622);
            this.labelColStart.Size = new System.Drawing.Size(29, 12);
            this.labelColStart.TabIndex = 0;
            this.labelColStart.Text = StringResources.StringTable.j4r2aovKf2(13646);
            // 
            // labelRangeEnd
            // 
            this.labelRangeEnd.AutoSize = true;
            this.labelRangeEnd.Location = new System.Drawing.Point(6, 7);
            this.labelRangeEnd.Name = StringResources.StringTable.j4r2aovKf2(13654);
            this.labelRangeEnd.Size = new System.Drawing.Size(65, 12);
            this.labelRangeEnd.TabIndex = 0;
            this.labelRangeEnd.Text = StringResources.StringTable.j4r2aovKf2(13668);
            // 
            // textBoxColEnd
            // 
            this.textBoxColEnd.Location = new System.Drawing.Point(256, 5);
            this.textBoxColEnd.Name = StringResources.StringTable.j4r2aovKf2(13682);
            this.textBoxColEnd.Size = new System.Drawing.Size(65, 21);
            this.textBoxColEnd.TabIndex = 13;
            // 
            // textBoxRowEnd
            // 
            this.textBoxRowEnd.Location = new System.Drawing.Point(112, 5);
            this.textBoxRowEnd.Name = StringResources.StringTable.j4r2aovKf2(11836);
            this.textBoxRowEnd.Size = new System.Drawing.Size(65, 21);
            this.textBoxRowEnd.TabIndex = 14;
            // 
            // labelColEnd
            // 
            this.labelColEnd.AutoSize = true;
            this.labelColEnd.Location = new System.Drawing.Point(221, 8);
            this.labelColEnd.Name = StringResources.StringTable.j4r2aovKf2(432);
            this.labelColEnd.Size = new System.Drawing.Size(29, 12);
            this.labelColEnd.TabIndex = 11;
            this.labelColEnd.Text = StringResources.StringTable.j4r2aovKf2(13646);
            // 
            // labelRowEnd
            // 
            this.labelRowEnd.AutoSize = true;
            this.labelRowEnd.Location = new System.Drawing.Point(77, 8);
            this.labelRowEnd.Name = StringResources.StringTable.j4r2aovKf2(1936);
            this.labelRowEnd.Size = new System.Drawing.Size(29, 12);
            this.labelRowEnd.TabIndex = 12;
            this.labelRowEnd.Text = StringResources.StringTable.j4r2aovKf2(13510);
            // 
            // insertVarRowStart
            // 
            this.insertVarRowStart.Location = new System.Drawing.Point(206, 84);
            this.insertVarRowStart.Name = StringResources.StringTable.j4r2aovKf2(12016);
            this.insertVarRowStart.Size = new System.Drawing.Size(16, 16);
            this.insertVarRowStart.TabIndex = 15;
            // 
            // insertVarRowEnd
            // 
            this.insertVarRowEnd.Location = new System.Drawing.Point(184, 8);
            this.insertVarRowEnd.Name = StringResources.StringTable.j4r2aovKf2(12040);
            this.insertVarRowEnd.Size = new System.Drawing.Size(16, 16);
            this.insertVarRowEnd.TabIndex = 16;
            // 
            // insertVarColEnd
            // 
            this.insertVarColEnd.Location = new System.Drawing.Point(327, 7);
            this.insertVarColEnd.Name = StringResources.StringTable.j4r2aovKf2(13702);
            this.insertVarColEnd.Size = new System.Drawing.Size(16, 16);
            this.insertVarColEnd.TabIndex = 17;
            // 
            // insertVarColStart
            // 
            this.insertVarColStart.Location = new System.Drawing.Point(349, 84);
            this.insertVarColStart.Name = StringResources.StringTable.j4r2aovKf2(13722);
            this.insertVarColStart.Size = new System.Drawing.Size(16, 16);
            this.insertVarColStart.TabIndex = 18;
            // 
            // labelSaveVar
            // 
            this.labelSaveVar.AutoSize = true;
            this.labelSaveVar.Location = new System.Drawing.Point(30, 159);
            this.labelSaveVar.Name = StringResources.StringTable.j4r2aovKf2(1952);
            this.labelSaveVar.Size = new System.Drawing.Size(65, 12);
            this.labelSaveVar.TabIndex = 0;
            this.labelSaveVar.Text = StringResources.StringTable.j4r2aovKf2(4306);
            // 
            // selectVarName
            // 
            this.selectVarName.Location = new System.Drawing.Point(99, 155);
            this.selectVarName.Name = StringResources.StringTable.j4r2aovKf2(1000);
            this.selectVarName.Size = new System.Drawing.Size(157, 23);
            this.selectVarName.TabIndex = 19;
            this.selectVarName.VarName = "";
            // 
            // panelRangeEnd
            // 
            this.panelRangeEnd.Controls.Add(this.checkBoxLastCol);
            this.panelRangeEnd.Controls.Add(this.checkBoxLastRow);
            this.panelRangeEnd.Controls.Add(this.labelRangeEnd);
            this.panelRangeEnd.Controls.Add(this.labelRowEnd);
            this.panelRangeEnd.Controls.Add(this.labelColEnd);
            this.panelRangeEnd.Controls.Add(this.insertVarColEnd);
            this.panelRangeEnd.Controls.Add(this.textBoxRowEnd);
            this.panelRangeEnd.Controls.Add(this.insertVarRowEnd);
            this.panelRangeEnd.Controls.Add(this.textBoxColEnd);
            this.panelRangeEnd.Location = new System.Drawing.Point(22, 113);
            this.panelRangeEnd.Name = StringResources.StringTable.j4r2aovKf2(13746);
            this.panelRangeEnd.Size = new System.Drawing.Size(527, 30);
            this.panelRangeEnd.TabIndex = 20;
            // 
            // checkBoxLastCol
            // 
            this.checkBoxLastCol.AutoSize = true;
            this.checkBoxLastCol.Location = new System.Drawing.Point(443, 7);
            this.checkBoxLastCol.Name = StringResources.StringTable.j4r2aovKf2(13758);
            this.checkBoxLastCol.Size = new System.Drawing.Size(72, 16);
            this.checkBoxLastCol.TabIndex = 18;
            this.checkBoxLastCol.Text = StringResources.StringTable.j4r2aovKf2(13780);
            this.checkBoxLastCol.UseVisualStyleBackColor = true;
            // 
            // checkBoxLastRow
            // 
            this.checkBoxLastRow.AutoSize = true;
            this.checkBoxLastRow.Location = new System.Drawing.Point(362, 7);
            this.checkBoxLastRow.Name = StringResources.StringTable.j4r2aovKf2(12060);
            this.checkBoxLastRow.Size = new System.Drawing.Size(72, 16);
            this.checkBoxLastRow.TabIndex = 18;
            this.checkBoxLastRow.Text = StringResources.StringTable.j4r2aovKf2(12082);
            this.checkBoxLastRow.UseVisualStyleBackColor = true;
            // 
            // checkBoxFirstRowHeader
            // 
            this.checkBoxFirstRowHeader.AutoSize = true;
            this.checkBoxFirstRowHeader.Location = new System.Drawing.Point(384, 85);
            this.checkBoxFirstRowHeader.Name = StringResources.StringTable.j4r2aovKf2(13792);
            this.checkBoxFirstRowHeader.Size = new System.Drawing.Size(168, 16);
            this.checkBoxFirstRowHeader.TabIndex = 21;
            this.checkBoxFirstRowHeader.Text = StringResources.StringTable.j4r2aovKf2(13838);
            this.checkBoxFirstRowHeader.UseVisualStyleBackColor = true;
            // 
            // labelTip
            // 
            this.labelTip.AutoSize = true;
            this.labelTip.ForeColor = System.Drawing.Color.Green;
            this.labelTip.Location = new System.Drawing.Point(36, 195);
            this.labelTip.Name = StringResources.StringTable.j4r2aovKf2(228);
            this.labelTip.Size = new System.Drawing.Size(503, 12);
            this.labelTip.TabIndex = 22;
            this.labelTip.Text = StringResources.StringTable.j4r2aovKf2(13866);
            // 
            // labelNote
            // 
            this.labelNote.AutoSize = true;
            this.labelNote.ForeColor = System.Drawing.Color.Green;
            this.labelNote.Location = new System.Drawing.Point(257, 20);
            this.labelNote.Name = StringResources.StringTable.j4r2aovKf2(276);
            this.labelNote.Size = new System.Drawing.Size(233, 12);
            this.labelNote.TabIndex = 40;
            this.labelNote.Text = StringResources.StringTable.j4r2aovKf2(12112);
            // 
            // ExcelReadEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = StringResources.StringTable.j4r2aovKf2(13962);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.panelRangeEnd.ResumeLayout(false);
            this.panelRangeEnd.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label labelStart;
        private System.Windows.Forms.Label labelReadType;
        private System.Windows.Forms.RadioButton radioButtonRange;
        private System.Windows.Forms.ComboBox comboBoxExcelName;
        private System.Windows.Forms.Label labelExcelName;
        private System.Windows.Forms.RadioButton radioButtonOneSheet;
        private System.Windows.Forms.RadioButton radioButtonCell;
        private System.Windows.Forms.RadioButton radioButtonSheet;
        private System.Windows.Forms.Label labelRowStart;
        private System.Windows.Forms.TextBox textBoxColEnd;
        private System.Windows.Forms.TextBox textBoxRowEnd;
        private System.Windows.Forms.Label labelColEnd;
        private System.Windows.Forms.Label labelRowEnd;
        private System.Windows.Forms.TextBox textBoxColStart;
        private System.Windows.Forms.TextBox textBoxRowStart;
        private System.Windows.Forms.Label labelColStart;
        private System.Windows.Forms.Label labelRangeEnd;
        private SelectVarName selectVarName;
        private InsertVarName insertVarColStart;
        private InsertVarName insertVarColEnd;
        private InsertVarName insertVarRowEnd;
        private InsertVarName insertVarRowStart;
        private System.Windows.Forms.Label labelSaveVar;
        private System.Windows.Forms.Panel panelRangeEnd;
        private System.Windows.Forms.CheckBox checkBoxLastCol;
        private System.Windows.Forms.CheckBox checkBoxLastRow;
        private System.Windows.Forms.CheckBox checkBoxFirstRowHeader;
        private System.Windows.Forms.Label labelTip;
        private System.Windows.Forms.Label labelNote;
    }
}
