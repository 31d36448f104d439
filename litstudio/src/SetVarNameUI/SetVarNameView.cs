using litcore.activity;
using litsdk;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace SetVarNameUI
{
    internal class SetVarNameView : IActivityView
    {
        public SetVarNameView()
        {
            InitializeComponent();
            svnSaveVar.ShowVarName(true, true, true, false);
            smvEmptyVars.ShowVarName(true, true, true, true);
            // The value helper is bound to tbVarValue, so inserted variable names land in that
            // box.
            ivnVarValue.ShowVarName(true, false, true, tbVarValue);
            // SaveActivity writes the controls back into the activity loaded by SetActivity, so
            // SetActivity must run before it.
            SaveActivity = () =>
            {
                activity.Name = tbActivityName.Text.Trim();
                activity.SaveVarName = svnSaveVar.VarName;
                activity.SetVarValue = tbVarValue.Text;

                var context = API.GetDesignActivityContext();
                // The type comes from the design context at save time; strings are checked first,
                // then lists, then ints. A name found in none of them leaves VariableType as it
                // was.
                if (context.ContainsStr(svnSaveVar.VarName))
                {
                    activity.VariableType = litsdk.VariableType.STRING;
                }
                else if (context.ContainsList(svnSaveVar.VarName))
                {
                    activity.VariableType = litsdk.VariableType.LIST;
                }
                else if (context.ContainsInt(svnSaveVar.VarName))
                {
                    activity.VariableType = litsdk.VariableType.INT;
                }

                activity.EmptyVarNames = smvEmptyVars.VarNames;
            };
        }

        public override void SetActivity(litsdk.Activity step)
        {
            // The cast yields null for any activity that is not a ReSetVarActivity, and the next
            // lines then fail.
            activity = step as ReSetVarActivity;
			
			tbActivityName.Text = activity.Name;

            svnSaveVar.VarName = activity.SaveVarName;
            tbVarValue.Text = activity.SetVarValue;
            smvEmptyVars.VarNames = activity.EmptyVarNames;
        }

        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(SetVarNameView));
            lblVarName = new System.Windows.Forms.Label();
            svnSaveVar = new litsdk.SelectVarName();
            lblVarValue = new System.Windows.Forms.Label();
            ivnVarValue = new litsdk.InsertVarName();
            lblNotice = new System.Windows.Forms.Label();
            llResponseContent = new System.Windows.Forms.LinkLabel();
            llResponseJson = new System.Windows.Forms.LinkLabel();
            smvEmptyVars = new litsdk.SelectMultVarName();
            lblEmptyVars = new System.Windows.Forms.Label();
            lblTip = new System.Windows.Forms.Label();
            tbVarValue = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)scActivityUI).BeginInit();
            scActivityUI.Panel1.SuspendLayout();
            scActivityUI.Panel2.SuspendLayout();
            scActivityUI.SuspendLayout();
            base.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.smvEmptyVars);
            this.scActivityUI.Panel1.Controls.Add(this.llResponseJson);
            this.scActivityUI.Panel1.Controls.Add(this.llResponseContent);
            this.scActivityUI.Panel1.Controls.Add(this.ivnVarValue);
            this.scActivityUI.Panel1.Controls.Add(this.svnSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.tbVarValue);
            this.scActivityUI.Panel1.Controls.Add(this.lblTip);
            this.scActivityUI.Panel1.Controls.Add(this.lblNotice);
            this.scActivityUI.Panel1.Controls.Add(this.lblEmptyVars);
            this.scActivityUI.Panel1.Controls.Add(this.lblVarValue);
            this.scActivityUI.Panel1.Controls.Add(this.lblVarName);
            // 
            // lblVarName
            // 
            this.lblVarName.AutoSize = true;
            this.lblVarName.Location = new System.Drawing.Point(12, 18);
            this.lblVarName.Name = "LpS0WlqWKR";
            this.lblVarName.Size = new System.Drawing.Size(77, 12);
            this.lblVarName.TabIndex = 1;
            this.lblVarName.Text = "变量名(&V)：";
            // 
            // svnSaveVar
            // 
            this.svnSaveVar.Location = new System.Drawing.Point(92, 14);
            this.svnSaveVar.Name = "dOIM35ph2c";
            this.svnSaveVar.Size = new System.Drawing.Size(189, 23);
            this.svnSaveVar.TabIndex = 3;
            this.svnSaveVar.VarName = "";
            // 
            // lblVarValue
            // 
            this.lblVarValue.AutoSize = true;
            this.lblVarValue.Location = new System.Drawing.Point(12, 53);
            this.lblVarValue.Name = "yKwBCGSGfG";
            this.lblVarValue.Size = new System.Drawing.Size(77, 12);
            this.lblVarValue.TabIndex = 1;
            this.lblVarValue.Text = "设置变量值:";
            // 
            // ivnVarValue
            // 
            this.ivnVarValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.ivnVarValue.Location = new System.Drawing.Point(503, 53);
            this.ivnVarValue.Name = "z6jBkQUjI3";
            this.ivnVarValue.Size = new System.Drawing.Size(20, 23);
            this.ivnVarValue.TabIndex = 5;
            // 
            // lblNotice
            // 
            this.lblNotice.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lblNotice.AutoSize = true;
            this.lblNotice.ForeColor = System.Drawing.Color.Green;
            this.lblNotice.Location = new System.Drawing.Point(287, 18);
            this.lblNotice.Name = "C6sB0bCZtI";
            this.lblNotice.Size = new System.Drawing.Size(245, 12);
            this.lblNotice.TabIndex = 1;
            this.lblNotice.Text = "注意: 返回类型, 需要跟变量类型一致";
            // 
            // llResponseContent
            // 
            this.llResponseContent.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.llResponseContent.AutoSize = true;
            this.llResponseContent.Location = new System.Drawing.Point(501, 119);
            this.llResponseContent.Name = "R0RB9icH83";
            this.llResponseContent.Size = new System.Drawing.Size(65, 12);
            this.llResponseContent.TabIndex = 9;
            this.llResponseContent.TabStop = true;
            this.llResponseContent.Text = "响应内容(&C)";
            this.llResponseContent.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llResponseContent_LinkClicked);
            // 
            // llResponseJson
            // 
            this.llResponseJson.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.llResponseJson.AutoSize = true;
            this.llResponseJson.Location = new System.Drawing.Point(499, 145);
            this.llResponseJson.Name = "nQRBVVOp5p";
            this.llResponseJson.Size = new System.Drawing.Size(65, 12);
            this.llResponseJson.TabIndex = 10;
            this.llResponseJson.TabStop = true;
            this.llResponseJson.Text = "响应 Json(&J)";
            this.llResponseJson.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llResponseJson_LinkClicked);
            // 
            // lblEmptyVars
            // 
            this.lblEmptyVars.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblEmptyVars.AutoSize = true;
            this.lblEmptyVars.Location = new System.Drawing.Point(12, 180);
            this.lblEmptyVars.Name = "jO4BmkObRT";
            this.lblEmptyVars.Size = new System.Drawing.Size(77, 12);
            this.lblEmptyVars.TabIndex = 1;
            this.lblEmptyVars.Text = "清空变量 (&M):";
            // 
            // smvEmptyVars
            // 
            this.smvEmptyVars.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.smvEmptyVars.Location = new System.Drawing.Point(92, 176);
            this.smvEmptyVars.Name = "VRUBD3KO6d";
            this.smvEmptyVars.Size = new System.Drawing.Size(474, 23);
            this.smvEmptyVars.TabIndex = 11;
            this.smvEmptyVars.VarNames = (List<string>)resources.GetObject("VRUBD3KO6d.VarNames");
            // 
            // lblTip
            // 
            this.lblTip.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.lblTip.AutoSize = true;
            this.lblTip.ForeColor = System.Drawing.Color.Green;
            this.lblTip.Location = new System.Drawing.Point(90, 211);
            this.lblTip.Name = "g7KBTjiKO2";
            this.lblTip.Size = new System.Drawing.Size(329, 12);
            this.lblTip.TabIndex = 1;
            this.lblTip.Text = "响应内容 Ctrl/DoubleClick 插入变量, TAB 切换输入框";
            // 
            // tbVarValue
            // 
            this.tbVarValue.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom
            | System.Windows.Forms.AnchorStyles.Left
            | System.Windows.Forms.AnchorStyles.Right;
            this.tbVarValue.Location = new System.Drawing.Point(92, 50);
            this.tbVarValue.MaxLength = 302767;
            this.tbVarValue.Multiline = true;
            this.tbVarValue.Name = "JSVBMEaJXp";
            this.tbVarValue.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.tbVarValue.Size = new System.Drawing.Size(401, 107);
            this.tbVarValue.TabIndex = 2;
            // 
            // SetVarNameView
            // 
            this.Name = "TJZ0VAjz6l";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label lblVarName;
        private litsdk.SelectVarName svnSaveVar;
        private System.Windows.Forms.Label lblVarValue;
        private litsdk.InsertVarName ivnVarValue;
        private System.Windows.Forms.Label lblNotice;
        private System.Windows.Forms.LinkLabel llResponseContent;
        private System.Windows.Forms.LinkLabel llResponseJson;
        private litsdk.SelectMultVarName smvEmptyVars;
        private System.Windows.Forms.Label lblEmptyVars;
        private System.Windows.Forms.Label lblTip;
        private System.Windows.Forms.TextBox tbVarValue;
        private ReSetVarActivity activity;

        private void llResponseContent_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both links insert their own caption text into the value box, so changing a link's
            // Text changes what gets inserted.
            InsertVarName.InsertTextBox(tbVarValue, this.llResponseContent.Text);
        }

        private void llResponseJson_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(tbVarValue, this.llResponseJson.Text);
        }
    }
}
