namespace Litexcel.WriteEditor
{
    partial class WriteActivityEditor
    {
        private void InitializeComponent()
        {
            this.lblExcelName = new System.Windows.Forms.Label();
            this.cbExcelName = new System.Windows.Forms.ComboBox();
            this.lblVarTip = new System.Windows.Forms.Label();
            this.lblRowStart = new System.Windows.Forms.Label();
            this.tbRowStart = new System.Windows.Forms.TextBox();
            this.rowStartVarInsert = new litsdk.InsertVarName();
            this.lblColStart = new System.Windows.Forms.Label();
            this.tbColStart = new System.Windows.Forms.TextBox();
            this.colStartVarInsert = new litsdk.InsertVarName();
            this.lblWriteVar = new System.Windows.Forms.Label();
            this.writeVarSelect = new litsdk.SelectVarName();
            this.cbIsImage = new System.Windows.Forms.CheckBox();
            this.lblImageHint = new System.Windows.Forms.Label();
            this.imageOptionsPanel = new System.Windows.Forms.Panel();
            this.lblColWidth = new System.Windows.Forms.Label();
            this.tbColWidth = new System.Windows.Forms.TextBox();
            this.colWidthVarInsert = new litsdk.InsertVarName();
            this.lblRowHeight = new System.Windows.Forms.Label();
            this.tbRowHeight = new System.Windows.Forms.TextBox();
            this.rowHeightVarInsert = new litsdk.InsertVarName();
            this.lblAnchor = new System.Windows.Forms.Label();
            this.rbTwoCellAnchor = new System.Windows.Forms.RadioButton();
            this.lblTwoCellAnchor = new System.Windows.Forms.Label();
            this.rbOneCellAnchor = new System.Windows.Forms.RadioButton();
            this.lblOneCellAnchor = new System.Windows.Forms.Label();
            this.rbAbsoluteAnchor = new System.Windows.Forms.RadioButton();
            this.lblAbsoluteAnchor = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.imageOptionsPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.lblExcelName);
            this.scActivityUI.Panel1.Controls.Add(this.cbExcelName);
            this.scActivityUI.Panel1.Controls.Add(this.lblVarTip);
            this.scActivityUI.Panel1.Controls.Add(this.lblRowStart);
            this.scActivityUI.Panel1.Controls.Add(this.tbRowStart);
            this.scActivityUI.Panel1.Controls.Add(this.rowStartVarInsert);
            this.scActivityUI.Panel1.Controls.Add(this.lblColStart);
            this.scActivityUI.Panel1.Controls.Add(this.tbColStart);
            this.scActivityUI.Panel1.Controls.Add(this.colStartVarInsert);
            this.scActivityUI.Panel1.Controls.Add(this.lblWriteVar);
            this.scActivityUI.Panel1.Controls.Add(this.writeVarSelect);
            this.scActivityUI.Panel1.Controls.Add(this.cbIsImage);
            this.scActivityUI.Panel1.Controls.Add(this.lblImageHint);
            this.scActivityUI.Panel1.Controls.Add(this.imageOptionsPanel);
            // 
            // lblExcelName
            // 
            this.lblExcelName.AutoSize = true;
            this.lblExcelName.Location = new System.Drawing.Point(36, 20);
            this.lblExcelName.Name = "label12";
            this.lblExcelName.TabIndex = 0;
            this.lblExcelName.Text = StringResources.StringTable.GetString(11744);
            // 
            // cbExcelName
            // 
            this.cbExcelName.Location = new System.Drawing.Point(120, 16);
            this.cbExcelName.Name = "cbExcelName";
            this.cbExcelName.Size = new System.Drawing.Size(148, 20);
            this.cbExcelName.TabIndex = 1;
            this.cbExcelName.FormattingEnabled = true;
            // 
            // lblVarTip
            // 
            this.lblVarTip.AutoSize = true;
            this.lblVarTip.ForeColor = System.Drawing.Color.Green;
            this.lblVarTip.Location = new System.Drawing.Point(278, 20);
            this.lblVarTip.Name = "label4";
            this.lblVarTip.TabIndex = 2;
            this.lblVarTip.Text = StringResources.StringTable.GetString(12112);
            // 
            // lblRowStart
            // 
            this.lblRowStart.AutoSize = true;
            this.lblRowStart.Location = new System.Drawing.Point(36, 55);
            this.lblRowStart.Name = "label1";
            this.lblRowStart.TabIndex = 3;
            this.lblRowStart.Text = "Start row:";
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
            // lblColStart
            // 
            this.lblColStart.AutoSize = true;
            this.lblColStart.Location = new System.Drawing.Point(226, 55);
            this.lblColStart.Name = "label2";
            this.lblColStart.TabIndex = 6;
            this.lblColStart.Text = "Start column:";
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
            // lblWriteVar
            // 
            this.lblWriteVar.AutoSize = true;
            this.lblWriteVar.Location = new System.Drawing.Point(36, 92);
            this.lblWriteVar.Name = "label3";
            this.lblWriteVar.TabIndex = 9;
            this.lblWriteVar.Text = "Variable:";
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
            // lblImageHint
            // 
            this.lblImageHint.AutoSize = true;
            this.lblImageHint.ForeColor = System.Drawing.Color.Green;
            this.lblImageHint.Location = new System.Drawing.Point(190, 127);
            this.lblImageHint.Name = "label5";
            this.lblImageHint.TabIndex = 12;
            this.lblImageHint.Text = "(the variable holds the image file path)";
            // 
            // imageOptionsPanel
            // 
            this.imageOptionsPanel.Controls.Add(this.lblColWidth);
            this.imageOptionsPanel.Controls.Add(this.tbColWidth);
            this.imageOptionsPanel.Controls.Add(this.colWidthVarInsert);
            this.imageOptionsPanel.Controls.Add(this.lblRowHeight);
            this.imageOptionsPanel.Controls.Add(this.tbRowHeight);
            this.imageOptionsPanel.Controls.Add(this.rowHeightVarInsert);
            this.imageOptionsPanel.Controls.Add(this.lblAnchor);
            this.imageOptionsPanel.Controls.Add(this.rbTwoCellAnchor);
            this.imageOptionsPanel.Controls.Add(this.lblTwoCellAnchor);
            this.imageOptionsPanel.Controls.Add(this.rbOneCellAnchor);
            this.imageOptionsPanel.Controls.Add(this.lblOneCellAnchor);
            this.imageOptionsPanel.Controls.Add(this.rbAbsoluteAnchor);
            this.imageOptionsPanel.Controls.Add(this.lblAbsoluteAnchor);
            this.imageOptionsPanel.Location = new System.Drawing.Point(22, 150);
            this.imageOptionsPanel.Name = "imageOptionsPanel";
            this.imageOptionsPanel.Size = new System.Drawing.Size(540, 115);
            this.imageOptionsPanel.TabIndex = 13;
            this.imageOptionsPanel.Visible = false;
            // 
            // lblColWidth
            // 
            this.lblColWidth.AutoSize = true;
            this.lblColWidth.Location = new System.Drawing.Point(14, 10);
            this.lblColWidth.Name = "label6";
            this.lblColWidth.TabIndex = 14;
            this.lblColWidth.Text = "Column width:";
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
            // lblRowHeight
            // 
            this.lblRowHeight.AutoSize = true;
            this.lblRowHeight.Location = new System.Drawing.Point(204, 10);
            this.lblRowHeight.Name = "label7";
            this.lblRowHeight.TabIndex = 17;
            this.lblRowHeight.Text = "Row height:";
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
            // lblAnchor
            // 
            this.lblAnchor.AutoSize = true;
            this.lblAnchor.Location = new System.Drawing.Point(14, 44);
            this.lblAnchor.Name = "label8";
            this.lblAnchor.TabIndex = 20;
            this.lblAnchor.Text = "Anchor:";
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
            // lblTwoCellAnchor
            // 
            this.lblTwoCellAnchor.AutoSize = true;
            this.lblTwoCellAnchor.ForeColor = System.Drawing.Color.Green;
            this.lblTwoCellAnchor.Location = new System.Drawing.Point(204, 44);
            this.lblTwoCellAnchor.Name = "label9";
            this.lblTwoCellAnchor.TabIndex = 22;
            this.lblTwoCellAnchor.Text = "moves and resizes with its cells";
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
            // lblOneCellAnchor
            // 
            this.lblOneCellAnchor.AutoSize = true;
            this.lblOneCellAnchor.ForeColor = System.Drawing.Color.Green;
            this.lblOneCellAnchor.Location = new System.Drawing.Point(204, 66);
            this.lblOneCellAnchor.Name = "label10";
            this.lblOneCellAnchor.TabIndex = 24;
            this.lblOneCellAnchor.Text = "moves with its top-left cell";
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
            // lblAbsoluteAnchor
            // 
            this.lblAbsoluteAnchor.AutoSize = true;
            this.lblAbsoluteAnchor.ForeColor = System.Drawing.Color.Green;
            this.lblAbsoluteAnchor.Location = new System.Drawing.Point(204, 88);
            this.lblAbsoluteAnchor.Name = "label11";
            this.lblAbsoluteAnchor.TabIndex = 26;
            this.lblAbsoluteAnchor.Text = "keeps its place and size";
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
