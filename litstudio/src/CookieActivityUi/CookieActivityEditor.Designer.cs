using System;
using System.Windows.Forms;
using System.Drawing;

namespace CookieActivityUi
{

    partial class CookieActivityEditor
    {
        #region "Fields"

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblAction;
        private System.Windows.Forms.RadioButton rbSetGetCookieFromFile;
        private System.Windows.Forms.RadioButton rbAddCookieToFile;
        private System.Windows.Forms.TextBox tbFilePath;
        private System.Windows.Forms.Label lblFileName;
        private litsdk.InsertVarName insertVarName;
        private System.Windows.Forms.LinkLabel llInsertText;
        private System.Windows.Forms.RadioButton rbAddCookieFromVariable;
        private System.Windows.Forms.RadioButton rbSaveCookieToVariable;
        private litsdk.SelectVarName selectVarName;
        private System.Windows.Forms.Label lblVarName;
        private System.Windows.Forms.Label lblRemarks;
        private System.Windows.Forms.Panel pnlFilePath;
        private System.Windows.Forms.RadioButton rbSaveCookieToFile;
        private System.Windows.Forms.RadioButton rbSetGetCookieFromVariable;
        private System.Windows.Forms.LinkLabel llBrowse;
        private System.Windows.Forms.RadioButton rbLoadCookieFromFile;
        private System.Windows.Forms.RadioButton rbLoadCookieFromVariable;
        #endregion

        #region "Methods"

        private void InitializeComponent()
        {
            this.rbLoadCookieFromVariable = new System.Windows.Forms.RadioButton();
            this.rbAddCookieFromVariable = new System.Windows.Forms.RadioButton();
            this.lblVarName = new System.Windows.Forms.Label();
            this.tbFilePath = new System.Windows.Forms.TextBox();
            this.lblFileName = new System.Windows.Forms.Label();
            this.lblAction = new System.Windows.Forms.Label();
            this.rbLoadCookieFromFile = new System.Windows.Forms.RadioButton();
            this.rbSetGetCookieFromFile = new System.Windows.Forms.RadioButton();
            this.selectVarName = new litsdk.SelectVarName();
            this.lblRemarks = new System.Windows.Forms.Label();
            this.pnlFilePath = new System.Windows.Forms.Panel();
            this.insertVarName = new litsdk.InsertVarName();
            this.llInsertText = new System.Windows.Forms.LinkLabel();
            this.rbSaveCookieToFile = new System.Windows.Forms.RadioButton();
            this.llBrowse = new System.Windows.Forms.LinkLabel();
            this.rbSaveCookieToVariable = new System.Windows.Forms.RadioButton();
            this.rbSetGetCookieFromVariable = new System.Windows.Forms.RadioButton();
            this.rbAddCookieToFile = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.pnlFilePath.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.rbLoadCookieFromFile);
            this.scActivityUI.Panel1.Controls.Add(this.rbLoadCookieFromVariable);
            this.scActivityUI.Panel1.Controls.Add(this.rbSetGetCookieFromVariable);
            this.scActivityUI.Panel1.Controls.Add(this.rbSaveCookieToFile);
            this.scActivityUI.Panel1.Controls.Add(this.pnlFilePath);
            this.scActivityUI.Panel1.Controls.Add(this.lblRemarks);
            this.scActivityUI.Panel1.Controls.Add(this.selectVarName);
            this.scActivityUI.Panel1.Controls.Add(this.rbAddCookieFromVariable);
            this.scActivityUI.Panel1.Controls.Add(this.rbSaveCookieToVariable);
            this.scActivityUI.Panel1.Controls.Add(this.rbSetGetCookieFromFile);
            this.scActivityUI.Panel1.Controls.Add(this.rbAddCookieToFile);
            this.scActivityUI.Panel1.Controls.Add(this.lblVarName);
            this.scActivityUI.Panel1.Controls.Add(this.lblAction);
            // 
            // rbLoadCookieFromVariable
            // 
            this.rbLoadCookieFromVariable.AutoSize = true;
            this.rbLoadCookieFromVariable.Location = new System.Drawing.Point(383, 21);
            this.rbLoadCookieFromVariable.Name = "rbLoadCookieFromVariable";
            this.rbLoadCookieFromVariable.Size = new System.Drawing.Size(185, 16);
            this.rbLoadCookieFromVariable.TabIndex = 10;
            this.rbLoadCookieFromVariable.TabStop = true;
            this.rbLoadCookieFromVariable.Text = "Set Load cookie from file";
            this.rbLoadCookieFromVariable.UseVisualStyleBackColor = true;
            // 
            // rbAddCookieFromVariable
            // 
            this.rbAddCookieFromVariable.AutoSize = true;
            this.rbAddCookieFromVariable.Location = new System.Drawing.Point(229, 57);
            this.rbAddCookieFromVariable.Name = "rbAddCookieFromVariable";
            this.rbAddCookieFromVariable.Size = new System.Drawing.Size(107, 16);
            this.rbAddCookieFromVariable.TabIndex = 1;
            this.rbAddCookieFromVariable.TabStop = true;
            this.rbAddCookieFromVariable.Text = "Set Get cookie from";
            this.rbAddCookieFromVariable.UseVisualStyleBackColor = true;
            this.rbAddCookieFromVariable.CheckedChanged += new System.EventHandler(this.rbCookieType_CheckedChanged);
            // 
            // lblVarName
            // 
            this.lblVarName.AutoSize = true;
            this.lblVarName.Location = new System.Drawing.Point(21, 177);
            this.lblVarName.Name = "lblVarName";
            this.lblVarName.Size = new System.Drawing.Size(53, 12);
            this.lblVarName.TabIndex = 0;
            this.lblVarName.Text = "Variable name";
            // 
            // tbFilePath
            // 
            this.tbFilePath.Location = new System.Drawing.Point(67, 4);
            this.tbFilePath.Name = "tbFilePath";
            this.tbFilePath.Size = new System.Drawing.Size(350, 21);
            this.tbFilePath.TabIndex = 2;
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(5, 8);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(53, 12);
            this.lblFileName.TabIndex = 0;
            this.lblFileName.Text = "File name:";
            // 
            // lblAction
            // 
            this.lblAction.AutoSize = true;
            this.lblAction.Location = new System.Drawing.Point(21, 24);
            this.lblAction.Name = "lblAction";
            this.lblAction.Size = new System.Drawing.Size(53, 12);
            this.lblAction.TabIndex = 0;
            this.lblAction.Text = "Execute action:";
            // 
            // rbLoadCookieFromFile
            // 
            this.rbLoadCookieFromFile.AutoSize = true;
            this.rbLoadCookieFromFile.Location = new System.Drawing.Point(384, 93);
            this.rbLoadCookieFromFile.Name = "rbLoadCookieFromFile";
            this.rbLoadCookieFromFile.Size = new System.Drawing.Size(155, 16);
            this.rbLoadCookieFromFile.TabIndex = 11;
            this.rbLoadCookieFromFile.TabStop = true;
            this.rbLoadCookieFromFile.Text = "Set Load cookie from file";
            this.rbLoadCookieFromFile.UseVisualStyleBackColor = true;
            this.rbLoadCookieFromFile.Visible = false;
            // 
            // rbSetGetCookieFromFile
            // 
            this.rbSetGetCookieFromFile.AutoSize = true;
            this.rbSetGetCookieFromFile.Location = new System.Drawing.Point(83, 57);
            this.rbSetGetCookieFromFile.Name = "rbSetGetCookieFromFile";
            this.rbSetGetCookieFromFile.Size = new System.Drawing.Size(107, 16);
            this.rbSetGetCookieFromFile.TabIndex = 1;
            this.rbSetGetCookieFromFile.TabStop = true;
            this.rbSetGetCookieFromFile.Text = "Add cookie to file";
            this.rbSetGetCookieFromFile.UseVisualStyleBackColor = true;
            this.rbSetGetCookieFromFile.CheckedChanged += new System.EventHandler(this.rbCookieType_CheckedChanged);
            // 
            // selectVarName
            // 
            this.selectVarName.Location = new System.Drawing.Point(83, 172);
            this.selectVarName.Name = "selectVarName";
            this.selectVarName.Size = new System.Drawing.Size(156, 23);
            this.selectVarName.TabIndex = 5;
            this.selectVarName.VarName = "";
            // 
            // lblRemarks
            // 
            this.lblRemarks.ForeColor = System.Drawing.Color.Green;
            this.lblRemarks.Location = new System.Drawing.Point(20, 204);
            this.lblRemarks.Name = "lblRemarks";
            this.lblRemarks.Size = new System.Drawing.Size(536, 25);
            this.lblRemarks.TabIndex = 7;
            this.lblRemarks.Text = "Remarks: When you set Save cookie to variable action, the cookies will be save t" +
    "o variable as string.";
            // 
            // pnlFilePath
            // 
            this.pnlFilePath.Controls.Add(this.llBrowse);
            this.pnlFilePath.Controls.Add(this.tbFilePath);
            this.pnlFilePath.Controls.Add(this.lblFileName);
            this.pnlFilePath.Controls.Add(this.llInsertText);
            this.pnlFilePath.Controls.Add(this.insertVarName);
            this.pnlFilePath.Location = new System.Drawing.Point(17, 127);
            this.pnlFilePath.Name = "Panel1";
            this.pnlFilePath.Size = new System.Drawing.Size(554, 28);
            this.pnlFilePath.TabIndex = 8;
            // 
            // insertVarName
            // 
            this.insertVarName.Location = new System.Drawing.Point(423, 6);
            this.insertVarName.Name = "insertVarName";
            this.insertVarName.Size = new System.Drawing.Size(16, 16);
            this.insertVarName.TabIndex = 4;
            // 
            // llInsertText
            // 
            this.llInsertText.AutoSize = true;
            this.llInsertText.Location = new System.Drawing.Point(445, 8);
            this.llInsertText.Name = "llInsertText";
            this.llInsertText.Size = new System.Drawing.Size(65, 12);
            this.llInsertText.TabIndex = 3;
            this.llInsertText.TabStop = true;
            this.llInsertText.Text = "{litexec.dll}";
            this.llInsertText.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llInsertText_LinkClicked);
            // 
            // rbSaveCookieToFile
            // 
            this.rbSaveCookieToFile.AutoSize = true;
            this.rbSaveCookieToFile.Location = new System.Drawing.Point(229, 93);
            this.rbSaveCookieToFile.Name = "rbSaveCookieToFile";
            this.rbSaveCookieToFile.Size = new System.Drawing.Size(143, 16);
            this.rbSaveCookieToFile.TabIndex = 9;
            this.rbSaveCookieToFile.TabStop = true;
            this.rbSaveCookieToFile.Text = "Save cookie to file";
            this.rbSaveCookieToFile.UseVisualStyleBackColor = true;
            this.rbSaveCookieToFile.Visible = false;
            this.rbSaveCookieToFile.CheckedChanged += new System.EventHandler(this.rbCookieType_CheckedChanged);
            // 
            // llBrowse
            // 
            this.llBrowse.AutoSize = true;
            this.llBrowse.Location = new System.Drawing.Point(510, 8);
            this.llBrowse.Name = "llBrowse";
            this.llBrowse.Size = new System.Drawing.Size(41, 12);
            this.llBrowse.TabIndex = 10;
            this.llBrowse.TabStop = true;
            this.llBrowse.Text = "browse...";
            this.llBrowse.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llBrowse_LinkClicked);
            // 
            // rbSaveCookieToVariable
            // 
            this.rbSaveCookieToVariable.AutoSize = true;
            this.rbSaveCookieToVariable.Location = new System.Drawing.Point(229, 22);
            this.rbSaveCookieToVariable.Name = "rbSaveCookieToVariable";
            this.rbSaveCookieToVariable.Size = new System.Drawing.Size(119, 16);
            this.rbSaveCookieToVariable.TabIndex = 1;
            this.rbSaveCookieToVariable.TabStop = true;
            this.rbSaveCookieToVariable.Text = "Save cookie to variable";
            this.rbSaveCookieToVariable.UseVisualStyleBackColor = true;
            this.rbSaveCookieToVariable.CheckedChanged += new System.EventHandler(this.rbCookieType_CheckedChanged);
            // 
            // rbSetGetCookieFromVariable
            // 
            this.rbSetGetCookieFromVariable.AutoSize = true;
            this.rbSetGetCookieFromVariable.Location = new System.Drawing.Point(84, 93);
            this.rbSetGetCookieFromVariable.Name = "rbSetGetCookieFromVariable";
            this.rbSetGetCookieFromVariable.Size = new System.Drawing.Size(107, 16);
            this.rbSetGetCookieFromVariable.TabIndex = 9;
            this.rbSetGetCookieFromVariable.TabStop = true;
            this.rbSetGetCookieFromVariable.Text = "Set Get cookie from variable";
            this.rbSetGetCookieFromVariable.UseVisualStyleBackColor = true;
            this.rbSetGetCookieFromVariable.CheckedChanged += new System.EventHandler(this.rbCookieType_CheckedChanged);
            // 
            // rbAddCookieToFile
            // 
            this.rbAddCookieToFile.AutoSize = true;
            this.rbAddCookieToFile.Location = new System.Drawing.Point(83, 22);
            this.rbAddCookieToFile.Name = "rbAddCookieToFile";
            this.rbAddCookieToFile.Size = new System.Drawing.Size(119, 16);
            this.rbAddCookieToFile.TabIndex = 1;
            this.rbAddCookieToFile.TabStop = true;
            this.rbAddCookieToFile.Text = "Add cookie to file";
            this.rbAddCookieToFile.UseVisualStyleBackColor = true;
            this.rbAddCookieToFile.CheckedChanged += new System.EventHandler(this.rbCookieType_CheckedChanged);
            // 
            // CookieActivityEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CookieActivityEditor";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.pnlFilePath.ResumeLayout(false);
            this.pnlFilePath.PerformLayout();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

        #endregion
    }
}
