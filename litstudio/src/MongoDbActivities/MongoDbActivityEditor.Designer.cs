namespace MongoDbActivities
{
    partial class MongoDbActivityEditor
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MongoDbActivityEditor));
            this.lbServerConn = new System.Windows.Forms.Label();
            this.veServerConn = new System.Windows.Forms.TextBox();
            this.ivServerConn = new litsdk.InsertVarName();
            this.lbDataBase = new System.Windows.Forms.Label();
            this.lbCmdType = new System.Windows.Forms.Label();
            this.lbSaveVarName = new System.Windows.Forms.Label();
            this.veSaveVarName = new litsdk.SelectVarName();
            this.linkLabel1 = new System.Windows.Forms.Label();
            this.tbDataBase = new System.Windows.Forms.TextBox();
            this.ivDataBase = new litsdk.InsertVarName();
            this.rbFind = new System.Windows.Forms.RadioButton();
            this.rbInsert = new System.Windows.Forms.RadioButton();
            this.rbUpdate = new System.Windows.Forms.RadioButton();
            this.rbOther = new System.Windows.Forms.RadioButton();
            this.lbVarNames = new System.Windows.Forms.Label();
            this.mvVarNames = new litsdk.SelectMultVarName();
            this.lbCollection = new System.Windows.Forms.Label();
            this.veCollection = new System.Windows.Forms.TextBox();
            this.ivCollection = new litsdk.InsertVarName();
            this.lbSaveTip = new System.Windows.Forms.Label();
            this.lbTip = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.lbTip);
            this.scActivityUI.Panel1.Controls.Add(this.mvVarNames);
            this.scActivityUI.Panel1.Controls.Add(this.rbOther);
            this.scActivityUI.Panel1.Controls.Add(this.rbUpdate);
            this.scActivityUI.Panel1.Controls.Add(this.rbInsert);
            this.scActivityUI.Panel1.Controls.Add(this.rbFind);
            this.scActivityUI.Panel1.Controls.Add(this.lbSaveTip);
            this.scActivityUI.Panel1.Controls.Add(this.linkLabel1);
            this.scActivityUI.Panel1.Controls.Add(this.veSaveVarName);
            this.scActivityUI.Panel1.Controls.Add(this.ivCollection);
            this.scActivityUI.Panel1.Controls.Add(this.ivDataBase);
            this.scActivityUI.Panel1.Controls.Add(this.ivServerConn);
            this.scActivityUI.Panel1.Controls.Add(this.veCollection);
            this.scActivityUI.Panel1.Controls.Add(this.tbDataBase);
            this.scActivityUI.Panel1.Controls.Add(this.veServerConn);
            this.scActivityUI.Panel1.Controls.Add(this.lbSaveVarName);
            this.scActivityUI.Panel1.Controls.Add(this.lbVarNames);
            this.scActivityUI.Panel1.Controls.Add(this.lbCmdType);
            this.scActivityUI.Panel1.Controls.Add(this.lbCollection);
            this.scActivityUI.Panel1.Controls.Add(this.lbDataBase);
            this.scActivityUI.Panel1.Controls.Add(this.lbServerConn);
            // 
            // lbServerConn
            // 
            this.lbServerConn.AutoSize = true;
            this.lbServerConn.Location = new System.Drawing.Point(29, 14);
            this.lbServerConn.Name = "lbServerConn";
            this.lbServerConn.Size = new System.Drawing.Size(65, 12);
            this.lbServerConn.TabIndex = 0;
            this.lbServerConn.Text = "Connection:";
            // 
            // veServerConn
            // 
            this.veServerConn.Location = new System.Drawing.Point(100, 10);
            this.veServerConn.Name = "veServerConn";
            this.veServerConn.Size = new System.Drawing.Size(224, 21);
            this.veServerConn.TabIndex = 1;
            // 
            // ivServerConn
            // 
            this.ivServerConn.Location = new System.Drawing.Point(330, 12);
            this.ivServerConn.Name = "ivServerConn";
            this.ivServerConn.Size = new System.Drawing.Size(16, 16);
            this.ivServerConn.TabIndex = 2;
            // 
            // lbDataBase
            // 
            this.lbDataBase.AutoSize = true;
            this.lbDataBase.Location = new System.Drawing.Point(29, 55);
            this.lbDataBase.Name = "lbDataBase";
            this.lbDataBase.Size = new System.Drawing.Size(65, 12);
            this.lbDataBase.TabIndex = 0;
            this.lbDataBase.Text = "Database:";
            // 
            // lbCmdType
            // 
            this.lbCmdType.AutoSize = true;
            this.lbCmdType.Location = new System.Drawing.Point(41, 131);
            this.lbCmdType.Name = "lbCmdType";
            this.lbCmdType.Size = new System.Drawing.Size(53, 12);
            this.lbCmdType.TabIndex = 0;
            this.lbCmdType.Text = "Command:";
            // 
            // lbSaveVarName
            // 
            this.lbSaveVarName.AutoSize = true;
            this.lbSaveVarName.Location = new System.Drawing.Point(29, 203);
            this.lbSaveVarName.Name = "lbSaveVarName";
            this.lbSaveVarName.Size = new System.Drawing.Size(65, 12);
            this.lbSaveVarName.TabIndex = 0;
            this.lbSaveVarName.Text = "Save to:";
            // 
            // veSaveVarName
            // 
            this.veSaveVarName.Location = new System.Drawing.Point(100, 200);
            this.veSaveVarName.Name = "veSaveVarName";
            this.veSaveVarName.Size = new System.Drawing.Size(173, 23);
            this.veSaveVarName.TabIndex = 4;
            this.veSaveVarName.VarName = "";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.ForeColor = System.Drawing.Color.Green;
            this.linkLabel1.Location = new System.Drawing.Point(352, 14);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(155, 12);
            this.linkLabel1.TabIndex = 5;
            this.linkLabel1.Text = "mongodb://localhost:27017";
            this.linkLabel1.Click += new System.EventHandler(this.linkLabel1_Click);
            // 
            // tbDataBase
            // 
            this.tbDataBase.Location = new System.Drawing.Point(100, 50);
            this.tbDataBase.Name = "tbDataBase";
            this.tbDataBase.Size = new System.Drawing.Size(144, 21);
            this.tbDataBase.TabIndex = 1;
            // 
            // ivDataBase
            // 
            this.ivDataBase.Location = new System.Drawing.Point(257, 53);
            this.ivDataBase.Name = "ivDataBase";
            this.ivDataBase.Size = new System.Drawing.Size(16, 16);
            this.ivDataBase.TabIndex = 2;
            // 
            // rbFind
            // 
            this.rbFind.AutoSize = true;
            this.rbFind.Location = new System.Drawing.Point(100, 128);
            this.rbFind.Name = "rbFind";
            this.rbFind.Size = new System.Drawing.Size(47, 16);
            this.rbFind.TabIndex = 6;
            this.rbFind.TabStop = true;
            this.rbFind.Text = "Find";
            this.rbFind.UseVisualStyleBackColor = true;
            this.rbFind.CheckedChanged += new System.EventHandler(this.rbFind_CheckedChanged);
            // 
            // rbInsert
            // 
            this.rbInsert.AutoSize = true;
            this.rbInsert.Location = new System.Drawing.Point(157, 128);
            this.rbInsert.Name = "rbInsert";
            this.rbInsert.Size = new System.Drawing.Size(47, 16);
            this.rbInsert.TabIndex = 6;
            this.rbInsert.TabStop = true;
            this.rbInsert.Text = "Insert";
            this.rbInsert.UseVisualStyleBackColor = true;
            this.rbInsert.CheckedChanged += new System.EventHandler(this.rbInsert_CheckedChanged);
            // 
            // rbUpdate
            // 
            this.rbUpdate.AutoSize = true;
            this.rbUpdate.Enabled = false;
            this.rbUpdate.Location = new System.Drawing.Point(266, 127);
            this.rbUpdate.Name = "rbUpdate";
            this.rbUpdate.Size = new System.Drawing.Size(47, 16);
            this.rbUpdate.TabIndex = 6;
            this.rbUpdate.TabStop = true;
            this.rbUpdate.Text = "Update";
            this.rbUpdate.UseVisualStyleBackColor = true;
            this.rbUpdate.Visible = false;
            this.rbUpdate.CheckedChanged += new System.EventHandler(this.rbUpdate_CheckedChanged);
            // 
            // rbOther
            // 
            this.rbOther.AutoSize = true;
            this.rbOther.Location = new System.Drawing.Point(213, 128);
            this.rbOther.Name = "rbOther";
            this.rbOther.Size = new System.Drawing.Size(47, 16);
            this.rbOther.TabIndex = 6;
            this.rbOther.TabStop = true;
            this.rbOther.Text = "Other";
            this.rbOther.UseVisualStyleBackColor = true;
            this.rbOther.CheckedChanged += new System.EventHandler(this.rbOther_CheckedChanged);
            // 
            // lbVarNames
            // 
            this.lbVarNames.AutoSize = true;
            this.lbVarNames.Location = new System.Drawing.Point(41, 167);
            this.lbVarNames.Name = "lbVarNames";
            this.lbVarNames.Size = new System.Drawing.Size(53, 12);
            this.lbVarNames.TabIndex = 0;
            this.lbVarNames.Text = "Variables:";
            // 
            // mvVarNames
            // 
            this.mvVarNames.Location = new System.Drawing.Point(101, 162);
            this.mvVarNames.Name = "mvVarNames";
            this.mvVarNames.Size = new System.Drawing.Size(449, 23);
            this.mvVarNames.TabIndex = 7;
            this.mvVarNames.VarNames = ((System.Collections.Generic.List<string>)(resources.GetObject("mvVarNames.VarNames")));
            // 
            // lbCollection
            // 
            this.lbCollection.AutoSize = true;
            this.lbCollection.Location = new System.Drawing.Point(41, 92);
            this.lbCollection.Name = "lbCollection";
            this.lbCollection.Size = new System.Drawing.Size(53, 12);
            this.lbCollection.TabIndex = 0;
            this.lbCollection.Text = "Collection:";
            // 
            // veCollection
            // 
            this.veCollection.Location = new System.Drawing.Point(100, 87);
            this.veCollection.Name = "veCollection";
            this.veCollection.Size = new System.Drawing.Size(144, 21);
            this.veCollection.TabIndex = 1;
            // 
            // ivCollection
            // 
            this.ivCollection.Location = new System.Drawing.Point(255, 89);
            this.ivCollection.Name = "ivCollection";
            this.ivCollection.Size = new System.Drawing.Size(16, 16);
            this.ivCollection.TabIndex = 2;
            // 
            // lbSaveTip
            // 
            this.lbSaveTip.AutoSize = true;
            this.lbSaveTip.ForeColor = System.Drawing.Color.Green;
            this.lbSaveTip.Location = new System.Drawing.Point(283, 203);
            this.lbSaveTip.Name = "lbSaveTip";
            this.lbSaveTip.Size = new System.Drawing.Size(161, 12);
            this.lbSaveTip.TabIndex = 5;
            this.lbSaveTip.Text = "The result is kept in this variable";
            // 
            // lbTip
            // 
            this.lbTip.ForeColor = System.Drawing.Color.Green;
            this.lbTip.Location = new System.Drawing.Point(350, 49);
            this.lbTip.Name = "lbTip";
            this.lbTip.Size = new System.Drawing.Size(212, 41);
            this.lbTip.TabIndex = 8;
            this.lbTip.Text = "Click the sample above to use it as the connection";
            // 
            // MongoDbActivityEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "MongoDbActivityEditor";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lbServerConn;
        private litsdk.InsertVarName ivServerConn;
        private System.Windows.Forms.TextBox veServerConn;
        private litsdk.SelectVarName veSaveVarName;
        private System.Windows.Forms.Label lbSaveVarName;
        private System.Windows.Forms.Label lbCmdType;
        private System.Windows.Forms.Label lbDataBase;
        private System.Windows.Forms.Label linkLabel1;
        private litsdk.InsertVarName ivDataBase;
        private System.Windows.Forms.TextBox tbDataBase;
        private litsdk.SelectMultVarName mvVarNames;
        private System.Windows.Forms.RadioButton rbOther;
        private System.Windows.Forms.RadioButton rbUpdate;
        private System.Windows.Forms.RadioButton rbInsert;
        private System.Windows.Forms.RadioButton rbFind;
        private System.Windows.Forms.Label lbVarNames;
        private litsdk.InsertVarName ivCollection;
        private System.Windows.Forms.TextBox veCollection;
        private System.Windows.Forms.Label lbCollection;
        private System.Windows.Forms.Label lbSaveTip;
        private System.Windows.Forms.Label lbTip;
    }
}
