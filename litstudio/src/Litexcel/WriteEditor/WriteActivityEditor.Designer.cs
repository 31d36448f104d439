namespace Litexcel.WriteEditor
{
    partial class WriteActivityEditor
    {
        private void InitializeComponent()
        {
            this.label12 = new System.Windows.Forms.Label();
            this.cbExcelName = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbRowStart = new System.Windows.Forms.TextBox();
            this.rowStartVarInsert = new litsdk.InsertVarName();
            this.label2 = new System.Windows.Forms.Label();
            this.tbColStart = new System.Windows.Forms.TextBox();
            this.colStartVarInsert = new litsdk.InsertVarName();
            this.label3 = new System.Windows.Forms.Label();
            this.writeVarSelect = new litsdk.SelectVarName();
            this.cbIsImage = new System.Windows.Forms.CheckBox();
            this.label5 = new System.Windows.Forms.Label();
            this.imageOptionsPanel = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.tbColWidth = new System.Windows.Forms.TextBox();
            this.colWidthVarInsert = new litsdk.InsertVarName();
            this.label7 = new System.Windows.Forms.Label();
            this.tbRowHeight = new System.Windows.Forms.TextBox();
            this.rowHeightVarInsert = new litsdk.InsertVarName();
            this.label8 = new System.Windows.Forms.Label();
            this.rbTwoCellAnchor = new System.Windows.Forms.RadioButton();
            this.label9 = new System.Windows.Forms.Label();
            this.rbOneCellAnchor = new System.Windows.Forms.RadioButton();
            this.label10 = new System.Windows.Forms.Label();
            this.rbAbsoluteAnchor = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.imageOptionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.label12);
            this.scActivityUI.Panel1.Controls.Add(this.cbExcelName);
            this.scActivityUI.Panel1.Controls.Add(this.label4);
            this.scActivityUI.Panel1.Controls.Add(this.label1);
            this.scActivityUI.Panel1.Controls.Add(this.tbRowStart);
            this.scActivityUI.Panel1.Controls.Add(this.rowStartVarInsert);
            this.scActivityUI.Panel1.Controls.Add(this.label2);
            this.scActivityUI.Panel1.Controls.Add(this.tbColStart);
            this.scActivityUI.Panel1.Controls.Add(this.colStartVarInsert);
            this.scActivityUI.Panel1.Controls.Add(this.label3);
            this.scActivityUI.Panel1.Controls.Add(this.writeVarSelect);
            this.scActivityUI.Panel1.Controls.Add(this.cbIsImage);
            this.scActivityUI.Panel1.Controls.Add(this.label5);
            this.scActivityUI.Panel1.Controls.Add(this.imageOptionsPanel);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(36, 20);
            this.label12.Name = "label12";
            this.label12.TabIndex = 0;
            this.label12.Text = StringResources.StringTable.GetString(11744);
            // 
            // cbExcelName
            // 
            this.cbExcelName.Location = new System.Drawing.Point(120, 16);
            this.cbExcelName.Name = "cbExcelName";
            this.cbExcelName.Size = new System.Drawing.Size(148, 20);
            this.cbExcelName.TabIndex = 1;
            this.cbExcelName.FormattingEnabled = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.Green;
            this.label4.Location = new System.Drawing.Point(278, 20);
            this.label4.Name = "label4";
            this.label4.TabIndex = 2;
            this.label4.Text = StringResources.StringTable.GetString(12112);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 55);
            this.label1.Name = "label1";
            this.label1.TabIndex = 3;
            this.label1.Text = "Start row:";
            // 
            // tbRowStart
            // 
            this.tbRowStart.Location = new System.Drawing.Point(120, 51);
            this.tbRowStart.Name = "tbRowStart";
            this.tbRowStart.Size = new System.Drawing.Size(65, 21);
            this.tbRowStart.TabIndex = 4;
            // 
            // rowStartVarInsert
            // 
            this.rowStartVarInsert.Location = new System.Drawing.Point(191, 54);
            this.rowStartVarInsert.Name = "rowStartVarInsert";
            this.rowStartVarInsert.Size = new System.Drawing.Size(16, 16);
            this.rowStartVarInsert.TabIndex = 5;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(226, 55);
            this.label2.Name = "label2";
            this.label2.TabIndex = 6;
            this.label2.Text = "Start column:";
            // 
            // tbColStart
            // 
            this.tbColStart.Location = new System.Drawing.Point(310, 51);
            this.tbColStart.Name = "tbColStart";
            this.tbColStart.Size = new System.Drawing.Size(65, 21);
            this.tbColStart.TabIndex = 7;
            // 
            // colStartVarInsert
            // 
            this.colStartVarInsert.Location = new System.Drawing.Point(381, 54);
            this.colStartVarInsert.Name = "colStartVarInsert";
            this.colStartVarInsert.Size = new System.Drawing.Size(16, 16);
            this.colStartVarInsert.TabIndex = 8;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 92);
            this.label3.Name = "label3";
            this.label3.TabIndex = 9;
            this.label3.Text = "Variable:";
            // 
            // writeVarSelect
            // 
            this.writeVarSelect.Location = new System.Drawing.Point(120, 88);
            this.writeVarSelect.Name = "writeVarSelect";
            this.writeVarSelect.Size = new System.Drawing.Size(157, 23);
            this.writeVarSelect.TabIndex = 10;
            // 
            // cbIsImage
            // 
            this.cbIsImage.AutoSize = true;
            this.cbIsImage.Location = new System.Drawing.Point(120, 125);
            this.cbIsImage.Name = "cbIsImage";
            this.cbIsImage.TabIndex = 11;
            this.cbIsImage.Text = "Image";
            this.cbIsImage.UseVisualStyleBackColor = true;
            this.cbIsImage.CheckedChanged += new System.EventHandler(this.IsImageCheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Green;
            this.label5.Location = new System.Drawing.Point(190, 127);
            this.label5.Name = "label5";
            this.label5.TabIndex = 12;
            this.label5.Text = "(the variable holds the image file path)";
            // 
            // imageOptionsPanel
            // 
            this.imageOptionsPanel.Controls.Add(this.label6);
            this.imageOptionsPanel.Controls.Add(this.tbColWidth);
            this.imageOptionsPanel.Controls.Add(this.colWidthVarInsert);
            this.imageOptionsPanel.Controls.Add(this.label7);
            this.imageOptionsPanel.Controls.Add(this.tbRowHeight);
            this.imageOptionsPanel.Controls.Add(this.rowHeightVarInsert);
            this.imageOptionsPanel.Controls.Add(this.label8);
            this.imageOptionsPanel.Controls.Add(this.rbTwoCellAnchor);
            this.imageOptionsPanel.Controls.Add(this.label9);
            this.imageOptionsPanel.Controls.Add(this.rbOneCellAnchor);
            this.imageOptionsPanel.Controls.Add(this.label10);
            this.imageOptionsPanel.Controls.Add(this.rbAbsoluteAnchor);
            this.imageOptionsPanel.Controls.Add(this.label11);
            this.imageOptionsPanel.Location = new System.Drawing.Point(22, 150);
            this.imageOptionsPanel.Name = "imageOptionsPanel";
            this.imageOptionsPanel.Size = new System.Drawing.Size(540, 115);
            this.imageOptionsPanel.TabIndex = 13;
            this.imageOptionsPanel.Visible = false;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 10);
            this.label6.Name = "label6";
            this.label6.TabIndex = 14;
            this.label6.Text = "Column width:";
            // 
            // tbColWidth
            // 
            this.tbColWidth.Location = new System.Drawing.Point(98, 6);
            this.tbColWidth.Name = "tbColWidth";
            this.tbColWidth.Size = new System.Drawing.Size(65, 21);
            this.tbColWidth.TabIndex = 15;
            // 
            // colWidthVarInsert
            // 
            this.colWidthVarInsert.Location = new System.Drawing.Point(169, 9);
            this.colWidthVarInsert.Name = "colWidthVarInsert";
            this.colWidthVarInsert.Size = new System.Drawing.Size(16, 16);
            this.colWidthVarInsert.TabIndex = 16;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(204, 10);
            this.label7.Name = "label7";
            this.label7.TabIndex = 17;
            this.label7.Text = "Row height:";
            // 
            // tbRowHeight
            // 
            this.tbRowHeight.Location = new System.Drawing.Point(288, 6);
            this.tbRowHeight.Name = "tbRowHeight";
            this.tbRowHeight.Size = new System.Drawing.Size(65, 21);
            this.tbRowHeight.TabIndex = 18;
            // 
            // rowHeightVarInsert
            // 
            this.rowHeightVarInsert.Location = new System.Drawing.Point(359, 9);
            this.rowHeightVarInsert.Name = "rowHeightVarInsert";
            this.rowHeightVarInsert.Size = new System.Drawing.Size(16, 16);
            this.rowHeightVarInsert.TabIndex = 19;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(14, 44);
            this.label8.Name = "label8";
            this.label8.TabIndex = 20;
            this.label8.Text = "Anchor:";
            // 
            // rbTwoCellAnchor
            // 
            this.rbTwoCellAnchor.AutoSize = true;
            this.rbTwoCellAnchor.Location = new System.Drawing.Point(98, 42);
            this.rbTwoCellAnchor.Name = "rbTwoCellAnchor";
            this.rbTwoCellAnchor.TabIndex = 21;
            this.rbTwoCellAnchor.Text = "Two cell";
            this.rbTwoCellAnchor.UseVisualStyleBackColor = true;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Green;
            this.label9.Location = new System.Drawing.Point(204, 44);
            this.label9.Name = "label9";
            this.label9.TabIndex = 22;
            this.label9.Text = "moves and resizes with its cells";
            // 
            // rbOneCellAnchor
            // 
            this.rbOneCellAnchor.AutoSize = true;
            this.rbOneCellAnchor.Location = new System.Drawing.Point(98, 64);
            this.rbOneCellAnchor.Name = "rbOneCellAnchor";
            this.rbOneCellAnchor.TabIndex = 23;
            this.rbOneCellAnchor.Text = "One cell";
            this.rbOneCellAnchor.UseVisualStyleBackColor = true;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.Green;
            this.label10.Location = new System.Drawing.Point(204, 66);
            this.label10.Name = "label10";
            this.label10.TabIndex = 24;
            this.label10.Text = "moves with its top-left cell";
            // 
            // rbAbsoluteAnchor
            // 
            this.rbAbsoluteAnchor.AutoSize = true;
            this.rbAbsoluteAnchor.Location = new System.Drawing.Point(98, 86);
            this.rbAbsoluteAnchor.Name = "rbAbsoluteAnchor";
            this.rbAbsoluteAnchor.TabIndex = 25;
            this.rbAbsoluteAnchor.Text = "Absolute";
            this.rbAbsoluteAnchor.UseVisualStyleBackColor = true;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.Green;
            this.label11.Location = new System.Drawing.Point(204, 88);
            this.label11.Name = "label11";
            this.label11.TabIndex = 26;
            this.label11.Text = "keeps its place and size";
            // 
            // WriteActivityEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "WriteActivityEditor";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.imageOptionsPanel.ResumeLayout(false);
            this.imageOptionsPanel.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
