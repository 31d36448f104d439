namespace SqlActivityPlugin
{
    partial class SqlActivityEditor
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private litsdk.InsertVarName insertVarName;
        private System.Windows.Forms.TextBox tbSql;
        private litsdk.SelectVarName selectVarName3;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.cbDbType = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbSql = new System.Windows.Forms.TextBox();
            this.insertVarName = new litsdk.InsertVarName();
            this.label3 = new System.Windows.Forms.Label();
            this.selectVarName3 = new litsdk.SelectVarName();
            this.linkSelectInsertFormatVar = new System.Windows.Forms.LinkLabel();
            this.label5 = new System.Windows.Forms.Label();
            this.chNoAddslashes = new System.Windows.Forms.CheckBox();
            this.linkSelectUpdateFormatVar = new System.Windows.Forms.LinkLabel();
            this.linkInsertFormatVar = new System.Windows.Forms.LinkLabel();
            this.linkInsertVar = new System.Windows.Forms.LinkLabel();
            this.linkSelectDeleteFormatVar = new System.Windows.Forms.LinkLabel();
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
            this.scActivityUI.Panel1.Controls.Add(this.linkInsertVar);
            this.scActivityUI.Panel1.Controls.Add(this.linkInsertFormatVar);
            this.scActivityUI.Panel1.Controls.Add(this.linkSelectDeleteFormatVar);
            this.scActivityUI.Panel1.Controls.Add(this.linkSelectUpdateFormatVar);
            this.scActivityUI.Panel1.Controls.Add(this.chNoAddslashes);
            this.scActivityUI.Panel1.Controls.Add(this.linkSelectInsertFormatVar);
            this.scActivityUI.Panel1.Controls.Add(this.selectVarName3);
            this.scActivityUI.Panel1.Controls.Add(this.insertVarName);
            this.scActivityUI.Panel1.Controls.Add(this.tbSql);
            this.scActivityUI.Panel1.Controls.Add(this.cbDbType);
            this.scActivityUI.Panel1.Controls.Add(this.label4);
            this.scActivityUI.Panel1.Controls.Add(this.label5);
            this.scActivityUI.Panel1.Controls.Add(this.label3);
            this.scActivityUI.Panel1.Controls.Add(this.label2);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(18, 17);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(65, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "数据库连接";
            // 
            // cbDbType
            // 
            this.cbDbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbDbType.FormattingEnabled = true;
            this.cbDbType.Items.AddRange(new object[] {
            "Mssql",
            "MySql"});
            this.cbDbType.Location = new System.Drawing.Point(97, 14);
            this.cbDbType.Name = "cbDbType";
            this.cbDbType.Size = new System.Drawing.Size(197, 20);
            this.cbDbType.TabIndex = 1;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(36, 55);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "SQL语句";
            // 
            // tbSql
            // 
            this.tbSql.Location = new System.Drawing.Point(97, 52);
            this.tbSql.Multiline = true;
            this.tbSql.Name = "tbSql";
            this.tbSql.Size = new System.Drawing.Size(411, 131);
            this.tbSql.TabIndex = 2;
            this.tbSql.TextChanged += new System.EventHandler(this.tbSql_TextChanged);
            // 
            // insertVarName
            // 
            this.insertVarName.Location = new System.Drawing.Point(515, 55);
            this.insertVarName.Name = "insertVarName";
            this.insertVarName.Size = new System.Drawing.Size(20, 23);
            this.insertVarName.TabIndex = 3;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(22, 202);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "保存返回值";
            // 
            // selectVarName3
            // 
            this.selectVarName3.Location = new System.Drawing.Point(97, 198);
            this.selectVarName3.Name = "selectVarName3";
            this.selectVarName3.Size = new System.Drawing.Size(163, 23);
            this.selectVarName3.TabIndex = 4;
            this.selectVarName3.VarName = "";
            // 
            // linkSelectInsertFormatVar
            // 
            this.linkSelectInsertFormatVar.AutoSize = true;
            this.linkSelectInsertFormatVar.Location = new System.Drawing.Point(303, 18);
            this.linkSelectInsertFormatVar.Name = "linkSelectInsertFormatVar";
            this.linkSelectInsertFormatVar.Size = new System.Drawing.Size(29, 12);
            this.linkSelectInsertFormatVar.TabIndex = 5;
            this.linkSelectInsertFormatVar.TabStop = true;
            this.linkSelectInsertFormatVar.Text = "更多";
            this.linkSelectInsertFormatVar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectInsertFormatVar_LinkClicked);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Green;
            this.label5.Location = new System.Drawing.Point(266, 203);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(233, 12);
            this.label5.TabIndex = 0;
            this.label5.Text = "| 增加数据 | 更新数据 | 删除数据 | 查询数据";
            // 
            // chNoAddslashes
            // 
            this.chNoAddslashes.AutoSize = true;
            this.chNoAddslashes.Location = new System.Drawing.Point(386, 14);
            this.chNoAddslashes.Name = "chNoAddslashes";
            this.chNoAddslashes.Size = new System.Drawing.Size(162, 16);
            this.chNoAddslashes.TabIndex = 6;
            this.chNoAddslashes.Text = "不要对sql参数内容进行转义";
            this.chNoAddslashes.UseVisualStyleBackColor = true;
            // 
            // linkSelectUpdateFormatVar
            // 
            this.linkSelectUpdateFormatVar.AutoSize = true;
            this.linkSelectUpdateFormatVar.Location = new System.Drawing.Point(515, 109);
            this.linkSelectUpdateFormatVar.Name = "linkSelectUpdateFormatVar";
            this.linkSelectUpdateFormatVar.Size = new System.Drawing.Size(29, 12);
            this.linkSelectUpdateFormatVar.TabIndex = 7;
            this.linkSelectUpdateFormatVar.TabStop = true;
            this.linkSelectUpdateFormatVar.Text = "更多";
            this.linkSelectUpdateFormatVar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectUpdateFormatVar_LinkClicked);
            // 
            // linkInsertFormatVar
            // 
            this.linkInsertFormatVar.AutoSize = true;
            this.linkInsertFormatVar.Location = new System.Drawing.Point(515, 150);
            this.linkInsertFormatVar.Name = "linkInsertFormatVar";
            this.linkInsertFormatVar.Size = new System.Drawing.Size(29, 12);
            this.linkInsertFormatVar.TabIndex = 7;
            this.linkInsertFormatVar.TabStop = true;
            this.linkInsertFormatVar.Text = "更多";
            this.linkInsertFormatVar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInsertFormatVar_LinkClicked);
            // 
            // linkInsertVar
            // 
            this.linkInsertVar.AutoSize = true;
            this.linkInsertVar.Location = new System.Drawing.Point(515, 171);
            this.linkInsertVar.Name = "linkInsertVar";
            this.linkInsertVar.Size = new System.Drawing.Size(29, 12);
            this.linkInsertVar.TabIndex = 7;
            this.linkInsertVar.TabStop = true;
            this.linkInsertVar.Text = "更多";
            this.linkInsertVar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkInsertVar_LinkClicked);
            // 
            // linkSelectDeleteFormatVar
            // 
            this.linkSelectDeleteFormatVar.AutoSize = true;
            this.linkSelectDeleteFormatVar.Location = new System.Drawing.Point(515, 129);
            this.linkSelectDeleteFormatVar.Name = "linkSelectDeleteFormatVar";
            this.linkSelectDeleteFormatVar.Size = new System.Drawing.Size(29, 12);
            this.linkSelectDeleteFormatVar.TabIndex = 7;
            this.linkSelectDeleteFormatVar.TabStop = true;
            this.linkSelectDeleteFormatVar.Text = "更多";
            this.linkSelectDeleteFormatVar.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkSelectDeleteFormatVar_LinkClicked);
            // 
            // SqlDBActivityUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SqlDBActivityUI";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        
        #endregion
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbDbType;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.LinkLabel linkSelectInsertFormatVar;
        private System.Windows.Forms.LinkLabel linkSelectDeleteFormatVar;
        private System.Windows.Forms.LinkLabel linkSelectUpdateFormatVar;
        private System.Windows.Forms.LinkLabel linkInsertFormatVar;
        private System.Windows.Forms.LinkLabel linkInsertVar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chNoAddslashes;
    }
}
