namespace DatabaseConfigTool
{
    partial class DatabaseConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lbConfigs = new System.Windows.Forms.ListBox();
            label5 = new System.Windows.Forms.Label();
            textBoxHost = new System.Windows.Forms.TextBox();
            textBoxUserName = new System.Windows.Forms.TextBox();
            comboBoxDbType = new System.Windows.Forms.ComboBox();
            label1 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            label8 = new System.Windows.Forms.Label();
            label9 = new System.Windows.Forms.Label();
            label10 = new System.Windows.Forms.Label();
            comboBoxCharSet = new System.Windows.Forms.ComboBox();
            label2 = new System.Windows.Forms.Label();
            textBoxName = new System.Windows.Forms.TextBox();
            InsertVarNameHost = new litsdk.InsertVarName();
            InsertVarNameDBName = new litsdk.InsertVarName();
            InsertVarNamePort = new litsdk.InsertVarName();
            textBoxPort = new System.Windows.Forms.TextBox();
            textBoxDBName = new System.Windows.Forms.TextBox();
            InsertVarNameUserName = new litsdk.InsertVarName();
            textBoxPassword = new System.Windows.Forms.TextBox();
            InsertVarNamePassword = new litsdk.InsertVarName();
            btnTest = new System.Windows.Forms.Button();
            llReset = new System.Windows.Forms.LinkLabel();
            llLoad = new System.Windows.Forms.LinkLabel();
            llDelete = new System.Windows.Forms.LinkLabel();
            btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lbConfigs
            // 
            lbConfigs.FormattingEnabled = true;
            lbConfigs.ItemHeight = 12;
            lbConfigs.Location = new System.Drawing.Point(19, 21);
            lbConfigs.Name = "listBox1";
            lbConfigs.Size = new System.Drawing.Size(111, 196);
            lbConfigs.TabIndex = 18;
            lbConfigs.SelectedIndexChanged += new System.EventHandler(OnConfigSelected);
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(165, 94);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(29, 12);
            label5.TabIndex = 31;
            label5.Text = @"Type";
            // 
            // textBoxHost
            // 
            textBoxHost.Location = new System.Drawing.Point(198, 57);
            textBoxHost.Name = "textBoxHost";
            textBoxHost.Size = new System.Drawing.Size(223, 21);
            textBoxHost.TabIndex = 2;
            // 
            // textBoxUserName
            // 
            textBoxUserName.Location = new System.Drawing.Point(198, 121);
            textBoxUserName.Name = "textBoxUserName";
            textBoxUserName.Size = new System.Drawing.Size(223, 21);
            textBoxUserName.TabIndex = 5;
            // 
            // comboBoxDbType
            // 
            comboBoxDbType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            comboBoxDbType.FormattingEnabled = true;
            comboBoxDbType.Items.AddRange(new object[] { "MySql", "SqlServer", "PostgreSQL", "Oracle", "Dameng", "ShenTong", "KingbaseES" });
            comboBoxDbType.Location = new System.Drawing.Point(602, 55);
            comboBoxDbType.Name = "comboBoxDbType";
            comboBoxDbType.Size = new System.Drawing.Size(223, 20);
            comboBoxDbType.TabIndex = 1;
            comboBoxDbType.SelectedIndexChanged += new System.EventHandler(OnDbTypeChanged);
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(142, 27);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(53, 12);
            label1.TabIndex = 26;
            label1.Text = @"Config Id";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(151, 188);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(41, 12);
            label3.TabIndex = 30;
            label3.Text = @"Variable";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(151, 124);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(41, 12);
            label4.TabIndex = 29;
            label4.Text = @"UserName";
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Location = new System.Drawing.Point(546, 58);
            label8.Name = "label8";
            label8.Size = new System.Drawing.Size(53, 12);
            label8.TabIndex = 26;
            label8.Text = @"Config Id";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Location = new System.Drawing.Point(163, 156);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(29, 12);
            label9.TabIndex = 27;
            label9.Text = @"Test";
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(154, 60);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(41, 12);
            label10.TabIndex = 28;
            label10.Text = @"Variable";
            // 
            // comboBoxCharSet
            // 
            comboBoxCharSet.FormattingEnabled = true;
            comboBoxCharSet.Items.AddRange(new object[] { "utf8;UTF-8", "utf8mb4;UTF-8", "tis620;Thai Windows 874", "latin1;Western Latin1,WinLatin1" });
            comboBoxCharSet.Location = new System.Drawing.Point(342, 90);
            comboBoxCharSet.Name = "comboBoxCharSet";
            comboBoxCharSet.Size = new System.Drawing.Size(79, 20);
            comboBoxCharSet.TabIndex = 4;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(309, 94);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(29, 12);
            label2.TabIndex = 31;
            label2.Text = @"Name";
            // 
            // textBoxName
            // 
            textBoxName.Location = new System.Drawing.Point(198, 23);
            textBoxName.Name = "textBoxName";
            textBoxName.Size = new System.Drawing.Size(223, 21);
            textBoxName.TabIndex = 0;
            // 
            // InsertVarNameHost
            // 
            InsertVarNameHost.Location = new System.Drawing.Point(427, 60);
            InsertVarNameHost.Name = "InsertVarNameHost";
            InsertVarNameHost.Size = new System.Drawing.Size(20, 23);
            InsertVarNameHost.TabIndex = 14;
            // 
            // InsertVarNameDBName
            // 
            InsertVarNameDBName.Location = new System.Drawing.Point(427, 186);
            InsertVarNameDBName.Name = "InsertVarNameDBName";
            InsertVarNameDBName.Size = new System.Drawing.Size(20, 23);
            InsertVarNameDBName.TabIndex = 13;
            // 
            // InsertVarNamePort
            // 
            InsertVarNamePort.Location = new System.Drawing.Point(274, 92);
            InsertVarNamePort.Name = "InsertVarNamePort";
            InsertVarNamePort.Size = new System.Drawing.Size(20, 23);
            InsertVarNamePort.TabIndex = 42;
            // 
            // textBoxPort
            // 
            textBoxPort.Location = new System.Drawing.Point(198, 90);
            textBoxPort.Name = "textBoxPort";
            textBoxPort.Size = new System.Drawing.Size(70, 21);
            textBoxPort.TabIndex = 3;
            // 
            // textBoxDBName
            // 
            textBoxDBName.Location = new System.Drawing.Point(198, 185);
            textBoxDBName.Name = "textBoxDBName";
            textBoxDBName.Size = new System.Drawing.Size(223, 21);
            textBoxDBName.TabIndex = 7;
            // 
            // InsertVarNameUserName
            // 
            InsertVarNameUserName.Location = new System.Drawing.Point(427, 126);
            InsertVarNameUserName.Name = "InsertVarNameUserName";
            InsertVarNameUserName.Size = new System.Drawing.Size(20, 23);
            InsertVarNameUserName.TabIndex = 15;
            // 
            // textBoxPassword
            // 
            textBoxPassword.Location = new System.Drawing.Point(198, 152);
            textBoxPassword.Name = "textBoxPassword";
            textBoxPassword.Size = new System.Drawing.Size(223, 21);
            textBoxPassword.TabIndex = 6;
            // 
            // InsertVarNamePassword
            // 
            InsertVarNamePassword.Location = new System.Drawing.Point(427, 155);
            InsertVarNamePassword.Name = "InsertVarNamePassword";
            InsertVarNamePassword.Size = new System.Drawing.Size(20, 23);
            InsertVarNamePassword.TabIndex = 12;
            // 
            // btnTest
            // 
            btnTest.Location = new System.Drawing.Point(219, 219);
            btnTest.Name = "button1";
            btnTest.Size = new System.Drawing.Size(75, 23);
            btnTest.TabIndex = 8;
            btnTest.Text = @"Connect";
            btnTest.UseVisualStyleBackColor = true;
            btnTest.Click += new System.EventHandler(OnTestClick);
            // 
            // llReset
            // 
            llReset.AutoSize = true;
            llReset.Location = new System.Drawing.Point(18, 229);
            llReset.Name = "linkLabel1";
            llReset.Size = new System.Drawing.Size(29, 12);
            llReset.TabIndex = 20;
            llReset.TabStop = true;
            llReset.Text = @"Reset";
            llReset.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnResetLinkClicked);
            // 
            // llLoad
            // 
            llLoad.AutoSize = true;
            llLoad.Location = new System.Drawing.Point(58, 229);
            llLoad.Name = "linkLabel2";
            llLoad.Size = new System.Drawing.Size(29, 12);
            llLoad.TabIndex = 20;
            llLoad.TabStop = true;
            llLoad.Text = @"Load";
            llLoad.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnLoadLinkClicked);
            // 
            // llDelete
            // 
            llDelete.AutoSize = true;
            llDelete.Location = new System.Drawing.Point(100, 229);
            llDelete.Name = "linkLabel3";
            llDelete.Size = new System.Drawing.Size(29, 12);
            llDelete.TabIndex = 20;
            llDelete.TabStop = true;
            llDelete.Text = @"Delete";
            llDelete.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(OnDeleteLinkClicked);
            // 
            // btnSave
            // 
            btnSave.Location = new System.Drawing.Point(311, 219);
            btnSave.Name = "button2";
            btnSave.Size = new System.Drawing.Size(75, 23);
            btnSave.TabIndex = 9;
            btnSave.Text = @"Cancel";
            btnSave.UseVisualStyleBackColor = true;
            btnSave.Click += new System.EventHandler(OnSaveClick);
            // 
            // DatabaseConfigForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(840, 256);
            Controls.Add(textBoxPort);
            Controls.Add(InsertVarNamePort);
            Controls.Add(comboBoxCharSet);
            Controls.Add(textBoxDBName);
            Controls.Add(textBoxPassword);
            Controls.Add(textBoxUserName);
            Controls.Add(textBoxName);
            Controls.Add(textBoxHost);
            Controls.Add(comboBoxDbType);
            Controls.Add(label3);
            Controls.Add(label2);
            Controls.Add(label5);
            Controls.Add(label4);
            Controls.Add(label10);
            Controls.Add(label9);
            Controls.Add(label1);
            Controls.Add(label8);
            Controls.Add(llDelete);
            Controls.Add(llLoad);
            Controls.Add(llReset);
            Controls.Add(btnTest);
            Controls.Add(btnSave);
            Controls.Add(lbConfigs);
            Controls.Add(InsertVarNamePassword);
            Controls.Add(InsertVarNameDBName);
            Controls.Add(InsertVarNameHost);
            Controls.Add(InsertVarNameUserName);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = @"{""Args"":{""1"":""DatabaseConfigForm""}}";
            ShowIcon = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = @"{""Args"":{""1"":""SQL设置""}}";
            Load += new System.EventHandler(OnFormLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lbConfigs;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxHost;
        private System.Windows.Forms.TextBox textBoxUserName;
        private System.Windows.Forms.ComboBox comboBoxDbType;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBoxCharSet;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxName;
        private litsdk.InsertVarName InsertVarNameHost;
        private litsdk.InsertVarName InsertVarNameDBName;
        private litsdk.InsertVarName InsertVarNamePort;
        private System.Windows.Forms.TextBox textBoxPort;
        private System.Windows.Forms.TextBox textBoxDBName;
        private litsdk.InsertVarName InsertVarNameUserName;
        private System.Windows.Forms.TextBox textBoxPassword;
        private litsdk.InsertVarName InsertVarNamePassword;
        private System.Windows.Forms.Button btnTest;
        private System.Windows.Forms.LinkLabel llReset;
        private System.Windows.Forms.LinkLabel llLoad;
        private System.Windows.Forms.LinkLabel llDelete;
        private System.Windows.Forms.Button btnSave;
    }
}
