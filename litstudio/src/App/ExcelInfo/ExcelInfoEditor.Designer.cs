namespace App.ExcelInfo
{
    partial class ExcelInfoEditor
    {
        private void InitializeComponent()
        {
            this.excelComboBox = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.sheetNamesVarName = new litsdk.SelectVarName();
            this.sheetHeaderVarName = new litsdk.SelectVarName();
            this.sheetRowCountVarName = new litsdk.SelectVarName();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.label5);
            this.scActivityUI.Panel1.Controls.Add(this.sheetRowCountVarName);
            this.scActivityUI.Panel1.Controls.Add(this.sheetHeaderVarName);
            this.scActivityUI.Panel1.Controls.Add(this.sheetNamesVarName);
            this.scActivityUI.Panel1.Controls.Add(this.excelComboBox);
            this.scActivityUI.Panel1.Controls.Add(this.label4);
            this.scActivityUI.Panel1.Controls.Add(this.label3);
            this.scActivityUI.Panel1.Controls.Add(this.label2);
            this.scActivityUI.Panel1.Controls.Add(this.label1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(36, 20);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = StringResources.StringTable.j4r2aovKf2(11744);
            // 
            // excelComboBox
            // 
            this.excelComboBox.FormattingEnabled = true;
            this.excelComboBox.Location = new System.Drawing.Point(120, 16);
            this.excelComboBox.Name = "excelComboBox";
            this.excelComboBox.Size = new System.Drawing.Size(148, 20);
            this.excelComboBox.TabIndex = 1;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Green;
            this.label5.Location = new System.Drawing.Point(278, 20);
            this.label5.Name = "label5";
            this.label5.TabIndex = 2;
            this.label5.Text = StringResources.StringTable.j4r2aovKf2(12112);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(36, 58);
            this.label2.Name = "label2";
            this.label2.TabIndex = 3;
            this.label2.Text = "Sheet names:";
            // 
            // sheetNamesVarName
            // 
            this.sheetNamesVarName.Location = new System.Drawing.Point(120, 54);
            this.sheetNamesVarName.Name = "sheetNamesVarName";
            this.sheetNamesVarName.Size = new System.Drawing.Size(157, 23);
            this.sheetNamesVarName.TabIndex = 4;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(36, 96);
            this.label3.Name = "label3";
            this.label3.TabIndex = 5;
            this.label3.Text = "Sheet header:";
            // 
            // sheetHeaderVarName
            // 
            this.sheetHeaderVarName.Location = new System.Drawing.Point(120, 92);
            this.sheetHeaderVarName.Name = "sheetHeaderVarName";
            this.sheetHeaderVarName.Size = new System.Drawing.Size(157, 23);
            this.sheetHeaderVarName.TabIndex = 6;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 134);
            this.label4.Name = "label4";
            this.label4.TabIndex = 7;
            this.label4.Text = "Row count:";
            // 
            // sheetRowCountVarName
            // 
            this.sheetRowCountVarName.Location = new System.Drawing.Point(120, 130);
            this.sheetRowCountVarName.Name = "sheetRowCountVarName";
            this.sheetRowCountVarName.Size = new System.Drawing.Size(157, 23);
            this.sheetRowCountVarName.TabIndex = 8;
            // 
            // ExcelInfoEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ExcelInfoEditor";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
