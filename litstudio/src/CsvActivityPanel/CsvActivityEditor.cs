/*
 * Shows a CSVActivity's settings in WinForms controls and writes edits back to it. SetActivity
 * loads the activity into the controls, and SaveToActivity, hooked up as the SaveActivity
 * callback, copies the controls back into that same object. So SetActivity must run before any
 * save.
 */
using litcore;
using litcore.activity;
using litsdk;
using System;
using System.IO;
using System.Windows.Forms;

namespace CsvActivityPanel
{
    internal class CsvActivityEditor : IActivityView
    {
        private CSVActivity activity;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton rbRead;
        private System.Windows.Forms.Label lblFileType;
        private System.Windows.Forms.RadioButton rbWrite;
        private litsdk.SelectVarName svnTable;
        private System.Windows.Forms.Label lblTable;
        private System.Windows.Forms.Panel pnlMode;
        private System.Windows.Forms.RadioButton rbNoOverWrite;
        private System.Windows.Forms.RadioButton rbOverWrite;
        private System.Windows.Forms.Label lblMode;
        private litsdk.SelectVarName svnFile;
        private System.Windows.Forms.Label lblFile;

        public CsvActivityEditor()
        {
            InitializeComponent();
            svnTable.ShowVarName(false, false, false, true);
            svnFile.ShowVarName(true, false, false, false);
            // The base view calls SaveActivity to commit edits.
            SaveActivity = SaveToActivity;
        }


        private void SaveToActivity()
        {
            activity.Read = rbRead.Checked;
            activity.TableVarName = svnTable.VarName;
            activity.FileVarName = svnFile.VarName;
            // Because the two buttons in pnlMode exclude each other, rbOverWrite alone decides
            // OverWrite.
            activity.OverWrite = rbOverWrite.Checked;
            activity.Name = tbActivityName.Text.Trim();
        }

        public override void SetActivity(Activity step)
        {
            // If step is not a CSVActivity, the cast gives null and the next line throws.
            activity = step as CSVActivity;
            tbActivityName.Text = activity.Name;
            rbRead.Checked = activity.Read;
            svnTable.VarName = activity.TableVarName;
            svnFile.VarName = activity.FileVarName;
            // Both buttons of each pair are set so that neither pair is left with no choice.
            rbWrite.Checked = !activity.Read;
            rbOverWrite.Checked = activity.OverWrite;
            rbNoOverWrite.Checked = !activity.OverWrite;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// pnlMode holds Save/Revert in a separate radio group from Read/Write.
        /// </summary>
        private void InitializeComponent()
        {
            rbRead = new System.Windows.Forms.RadioButton();
            lblFileType = new System.Windows.Forms.Label();
            rbWrite = new System.Windows.Forms.RadioButton();
            svnTable = new litsdk.SelectVarName();
            lblTable = new System.Windows.Forms.Label();
            pnlMode = new System.Windows.Forms.Panel();
            rbNoOverWrite = new System.Windows.Forms.RadioButton();
            rbOverWrite = new System.Windows.Forms.RadioButton();
            lblMode = new System.Windows.Forms.Label();
            svnFile = new litsdk.SelectVarName();
            lblFile = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            pnlMode.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(svnFile);
            this.scActivityUI.Panel1.Controls.Add(lblFile);
            this.scActivityUI.Panel1.Controls.Add(pnlMode);
            this.scActivityUI.Panel1.Controls.Add(svnTable);
            this.scActivityUI.Panel1.Controls.Add(lblMode);
            this.scActivityUI.Panel1.Controls.Add(lblTable);
            this.scActivityUI.Panel1.Controls.Add(lblFileType);
            this.scActivityUI.Panel1.Controls.Add(rbWrite);
            this.scActivityUI.Panel1.Controls.Add(rbRead);
            // 
            // rbRead
            // 
            rbRead.AutoSize = true;
            rbRead.Location = new System.Drawing.Point(111, 28);
            rbRead.Name = "rbRead";
            rbRead.Size = new System.Drawing.Size(161, 16);
            rbRead.TabIndex = 0;
            rbRead.TabStop = true;
            rbRead.Text = "FLASH (Excel-enabled)";
            rbRead.UseVisualStyleBackColor = true;
            // 
            // lblFileType
            // 
            lblFileType.AutoSize = true;
            lblFileType.Location = new System.Drawing.Point(46, 30);
            lblFileType.Name = "lblFileType";
            lblFileType.Size = new System.Drawing.Size(53, 12);
            lblFileType.TabIndex = 1;
            lblFileType.Text = "File Type:";
            // 
            // rbWrite
            // 
            rbWrite.AutoSize = true;
            rbWrite.Location = new System.Drawing.Point(290, 26);
            rbWrite.Name = "rbWrite";
            rbWrite.Size = new System.Drawing.Size(161, 16);
            rbWrite.TabIndex = 0;
            rbWrite.TabStop = true;
            rbWrite.Text = "CSV (Write-Only, No Header)";
            rbWrite.UseVisualStyleBackColor = true;
            // 
            // svnTable
            // 
            svnTable.Location = new System.Drawing.Point(111, 68);
            svnTable.Name = "svnTable";
            svnTable.Size = new System.Drawing.Size(184, 23);
            svnTable.TabIndex = 2;
            svnTable.VarName = "";
            // 
            // lblTable
            // 
            lblTable.AutoSize = true;
            lblTable.Location = new System.Drawing.Point(46, 74);
            lblTable.Name = "lblTable";
            lblTable.Size = new System.Drawing.Size(53, 12);
            lblTable.TabIndex = 1;
            lblTable.Text = "DataTable";
            // 
            // pnlMode
            // 
            pnlMode.Controls.Add(rbNoOverWrite);
            pnlMode.Controls.Add(rbOverWrite);
            pnlMode.Location = new System.Drawing.Point(110, 144);
            pnlMode.Name = "pnlMode";
            pnlMode.Size = new System.Drawing.Size(122, 23);
            pnlMode.TabIndex = 5;
            // 
            // rbNoOverWrite
            // 
            rbNoOverWrite.AutoSize = true;
            rbNoOverWrite.Location = new System.Drawing.Point(70, 4);
            rbNoOverWrite.Name = "rbNoOverWrite";
            rbNoOverWrite.Size = new System.Drawing.Size(47, 16);
            rbNoOverWrite.TabIndex = 4;
            rbNoOverWrite.TabStop = true;
            rbNoOverWrite.Text = "Revert";
            rbNoOverWrite.UseVisualStyleBackColor = true;
            // 
            // rbOverWrite
            // 
            rbOverWrite.AutoSize = true;
            rbOverWrite.Location = new System.Drawing.Point(3, 4);
            rbOverWrite.Name = "rbOverWrite";
            rbOverWrite.Size = new System.Drawing.Size(47, 16);
            rbOverWrite.TabIndex = 3;
            rbOverWrite.TabStop = true;
            rbOverWrite.Text = "Save";
            rbOverWrite.UseVisualStyleBackColor = true;
            // 
            // lblMode
            // 
            lblMode.AutoSize = true;
            lblMode.Location = new System.Drawing.Point(46, 151);
            lblMode.Name = "lblMode";
            lblMode.Size = new System.Drawing.Size(53, 12);
            lblMode.TabIndex = 1;
            lblMode.Text = "File Mode:";
            // 
            // svnFile
            // 
            svnFile.Location = new System.Drawing.Point(110, 104);
            svnFile.Name = "svnFile";
            svnFile.Size = new System.Drawing.Size(185, 23);
            svnFile.TabIndex = 7;
            svnFile.VarName = "";
            // 
            // lblFile
            // 
            lblFile.AutoSize = true;
            lblFile.Location = new System.Drawing.Point(46, 109);
            lblFile.Name = "lblFile";
            lblFile.Size = new System.Drawing.Size(53, 12);
            lblFile.TabIndex = 6;
            lblFile.Text = "FileName";
            // 
            // CsvActivityEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CsvActivityEditor";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            pnlMode.ResumeLayout(false);
            pnlMode.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
