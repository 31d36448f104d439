/*
 * Provides the editing panel for a find-and-replace step, moving its settings between a
 * StrReplaceActivity and the form's controls. The constructor configures the variable pickers and
 * hands Save to the base view as SaveActivity, so the host, not this class, decides when edits are
 * written back. SetActivity copies the step's source variable, result variable, old text, new
 * text, name and regex flag into the controls, and Save copies them back in the other direction.
 * Two links are shortcuts: each switches regex matching on and puts a preset pattern into the
 * old-text box.
 */
using System;
using litcore.activity;
using litsdk;

namespace StrReplaceUI
{
    internal class StrReplaceEditor : IActivityView
    {
        /// <summary>
        /// The step under edit is held here between SetActivity and Save, so Save requires
        /// SetActivity to have run first; otherwise it writes through a null reference.
        /// </summary>
        private StrReplaceActivity _activity;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tb_old;
        private System.Windows.Forms.TextBox tb_new;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private SelectVarName svnStrVar;
        private SelectVarName svnSaveVar;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox ck_regex;
        private System.Windows.Forms.LinkLabel lk_EscapeAll;
        private InsertVarName varOld;
        private InsertVarName varNew;
        private System.Windows.Forms.LinkLabel lk_ClearOld;

        public StrReplaceEditor()
        {
            InitializeComponent();
            // Both variable pickers get the same flags, and each insert control also receives, as
            // its last argument, the text box it works with.
            svnStrVar.ShowVarName(true, false, false, false);
            svnSaveVar.ShowVarName(true, false, false, false);
            varOld.ShowVarName(true, false, true, tb_old);
            varNew.ShowVarName(true, false, true, tb_new);
            // Assigning the delegate, rather than calling Save here, lets the base view run it
            // whenever the host asks to save.
            SaveActivity = Save;
        }

        public override void SetActivity(Activity activity)
        {
            // The step passed in must be a StrReplaceActivity, because the field reads below
            // assume the cast succeeded.
            _activity = activity as StrReplaceActivity;
            tb_old.Text = _activity.OldStr;
            svnStrVar.VarName = _activity.StrVarName;
            svnSaveVar.VarName = _activity.StrSaveVarName;
            tbActivityName.Text = _activity.Name;
            tb_new.Text = _activity.NewStr;
            ck_regex.Checked = _activity.IsRegex;
        }

        private void ck_regex_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void lk_EscapeAll_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Regex matching is turned on first, so the pattern placed in the old-text box is
            // saved and applied as a regular expression.
            ck_regex.Checked = true;
            // The pattern is fetched from the string table by numeric id instead of being written
            // as a literal.
            tb_old.Text = (string)LookupString(26722);
        }

        private void lk_ClearOld_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // The ".*" pattern only has its regex meaning when regex matching is on, so the check
            // box is set before the text.
            ck_regex.Checked = true;
            tb_old.Text = ".*";
        }

        protected override void Dispose(bool disposing)
        {
            // Components is null when the designer created no container, so it is disposed only
            // when present.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            tb_old = new System.Windows.Forms.TextBox();
            tb_new = new System.Windows.Forms.TextBox();
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            svnStrVar = new SelectVarName();
            svnSaveVar = new SelectVarName();
            label3 = new System.Windows.Forms.Label();
            label4 = new System.Windows.Forms.Label();
            ck_regex = new System.Windows.Forms.CheckBox();
            lk_EscapeAll = new System.Windows.Forms.LinkLabel();
            varOld = new InsertVarName();
            varNew = new InsertVarName();
            lk_ClearOld = new System.Windows.Forms.LinkLabel();
            scActivityUI.Panel1.SuspendLayout();
            scActivityUI.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)scActivityUI).BeginInit();
            scActivityUI.SuspendLayout();
            SuspendLayout();
            // 
            // tb_old
            // 
            tb_old.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_old.Location = new System.Drawing.Point(80, 14);
            tb_old.Multiline = true;
            tb_old.Name = "tb_old";
            tb_old.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            tb_old.Size = new System.Drawing.Size(339, 66);
            tb_old.TabIndex = 97;
            // 
            // tb_new
            // 
            tb_new.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            tb_new.Location = new System.Drawing.Point(80, 96);
            tb_new.Multiline = true;
            tb_new.Name = "tb_new";
            tb_new.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            tb_new.Size = new System.Drawing.Size(339, 66);
            tb_new.TabIndex = 98;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(31, 18);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(41, 12);
            label1.TabIndex = 95;
            label1.Text = "原字符";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(242, 197);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(65, 12);
            label2.TabIndex = 100;
            label2.Text = "目标变量：";
            // 
            // svnStrVar
            // 
            svnStrVar.Location = new System.Drawing.Point(80, 193);
            svnStrVar.Name = "tb_varName";
            svnStrVar.Size = new System.Drawing.Size(145, 23);
            svnStrVar.TabIndex = 99;
            svnStrVar.VarName = "";
            // 
            // svnSaveVar
            // 
            svnSaveVar.Location = new System.Drawing.Point(309, 193);
            svnSaveVar.Name = "cb_saveTo";
            svnSaveVar.Size = new System.Drawing.Size(145, 23);
            svnSaveVar.TabIndex = 101;
            svnSaveVar.VarName = "";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(19, 198);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(53, 12);
            label3.TabIndex = 100;
            label3.Text = "输入变量：";
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Location = new System.Drawing.Point(31, 97);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(41, 12);
            label4.TabIndex = 94;
            label4.Text = "新字符";
            // 
            // ck_regex
            // 
            ck_regex.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            ck_regex.AutoSize = true;
            ck_regex.Location = new System.Drawing.Point(427, 145);
            ck_regex.Name = "ck_regex";
            ck_regex.Size = new System.Drawing.Size(108, 16);
            ck_regex.TabIndex = 102;
            ck_regex.Text = "使用正则表达式";
            ck_regex.UseVisualStyleBackColor = true;
            ck_regex.CheckedChanged += ck_regex_CheckedChanged;
            // 
            // llEscapeAll
            // 
            lk_EscapeAll.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lk_EscapeAll.AutoSize = true;
            lk_EscapeAll.Location = new System.Drawing.Point(425, 68);
            lk_EscapeAll.Name = "llEscapeAll";
            lk_EscapeAll.Size = new System.Drawing.Size(101, 12);
            lk_EscapeAll.TabIndex = 103;
            lk_EscapeAll.TabStop = true;
            lk_EscapeAll.Text = "带转义的所有字母";
            lk_EscapeAll.LinkClicked += lk_EscapeAll_LinkClicked;
            // 
            // varOld
            // 
            varOld.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            varOld.Location = new System.Drawing.Point(428, 18);
            varOld.Name = "varOld";
            varOld.Size = new System.Drawing.Size(16, 16);
            varOld.TabIndex = 104;
            // 
            // varNew
            // 
            varNew.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            varNew.Location = new System.Drawing.Point(427, 97);
            varNew.Name = "varNew";
            varNew.Size = new System.Drawing.Size(16, 16);
            varNew.TabIndex = 105;
            // 
            // lk_ClearOld
            // 
            lk_ClearOld.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            lk_ClearOld.AutoSize = true;
            lk_ClearOld.Location = new System.Drawing.Point(425, 46);
            lk_ClearOld.Name = "lk_ClearOld";
            lk_ClearOld.Size = new System.Drawing.Size(101, 12);
            lk_ClearOld.TabIndex = 106;
            lk_ClearOld.TabStop = true;
            lk_ClearOld.Text = "清空旧字符";
            lk_ClearOld.LinkClicked += lk_ClearOld_LinkClicked;
            // 
            // strReplaceUI
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "strReplaceUI";
            scActivityUI.Panel1.Controls.Add(lk_ClearOld);
            scActivityUI.Panel1.Controls.Add(varNew);
            scActivityUI.Panel1.Controls.Add(varOld);
            scActivityUI.Panel1.Controls.Add(lk_EscapeAll);
            scActivityUI.Panel1.Controls.Add(ck_regex);
            scActivityUI.Panel1.Controls.Add(svnSaveVar);
            scActivityUI.Panel1.Controls.Add(label2);
            scActivityUI.Panel1.Controls.Add(label3);
            scActivityUI.Panel1.Controls.Add(svnStrVar);
            scActivityUI.Panel1.Controls.Add(tb_new);
            scActivityUI.Panel1.Controls.Add(tb_old);
            scActivityUI.Panel1.Controls.Add(label4);
            scActivityUI.Panel1.Controls.Add(label1);
            scActivityUI.Panel1.ResumeLayout(false);
            scActivityUI.Panel1.PerformLayout();
            scActivityUI.Panel2.ResumeLayout(false);
            scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)scActivityUI).EndInit();
            scActivityUI.ResumeLayout(false);
            ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Save writes back every field that SetActivity loads, so opening and then saving a step
        /// leaves it unchanged.
        /// </summary>
        private void Save()
        {
            // Values are read from the controls as they stand at save time, and both text boxes
            // are stored exactly as typed, without trimming.
            _activity.StrVarName = svnStrVar.VarName;
            _activity.StrSaveVarName = svnSaveVar.VarName;
            _activity.OldStr = tb_old.Text;
            _activity.Name = tbActivityName.Text;
            _activity.NewStr = tb_new.Text;
            _activity.IsRegex = ck_regex.Checked;
        }

        /// <summary>
        /// The result is an object and callers cast it to string.
        /// </summary>
        internal static object LookupString(int id)
        {
            // The numeric id is passed straight to the shared string table, and its result is
            // returned unchanged.
            return StringResources.StringTable.iJJv37ax8o(id);
        }
    }
}
