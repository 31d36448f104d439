/*
 * Provides the WinForms editor for a loop-start activity: five radio buttons choose the loop kind,
 * while a number box and four variable selectors hold its settings. SetActivity keeps the activity
 * and fills the controls from it. Checking the stored kind's button raises OnLoopTypeChanged,
 * which shows, hides or moves the shared label and svnSaveVar onto the selected button's row.
 * SaveLoopActivity, assigned as SaveActivity, writes every control back into that same activity
 * object, so SetActivity has to run before any save.
 */
using litcore.activity;
using litcore.type;
using litsdk;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using litcore;

namespace LoopStartActivityEditors
{
    /// <summary>
    /// 循环开始活动的编辑界面
    /// </summary>
    internal class LoopStartEditor : IActivityView
    {
        private Point labelLocation;
        private Point varNameLocation;
        private Label lblParameter;
        private RadioButton rbWhileCount;
        private RadioButton rbListIndex;
        private NumericUpDown nudNumber;
        private SelectVarName svnSaveVar;
        private SelectVarName svnListVar;
        private SelectVarName svnIntVar;
        private RadioButton rbForever;
        private RadioButton rbForCount;
        private SelectVarName svnTableVar;
        private RadioButton rbTableRow;
        private Label lblHint;

        /// <summary>
        /// Assigned by SetActivity and written to by SaveLoopActivity; both use the same object, so
        /// saving changes the activity that was passed in.
        /// </summary>
        private LoopStartActivity loopActivity;


        public LoopStartEditor()
        {
            // This must run first, because it creates every control the following lines configure
            // and hook.
            InitializeComponent();

            // 次数变量
            svnIntVar.ShowVarName(false, false, true, false);

            // 列表变量
            svnListVar.ShowVarName(false, true, false, false);

            // 循环控制
            foreach (Control control in scActivityUI.Panel1.Controls)
            {
                // Only direct children of Panel1 are visited, and all five loop-kind buttons are
                // added there, so each of them gets the handler.
                RadioButton radioButton = control as RadioButton;
                if (radioButton != null)
                {
                    radioButton.CheckedChanged += OnLoopTypeChanged;
                }
            }

            // 表格变量
            svnTableVar.ShowVarName(false, false, false, true);

            // 保存活动
            SaveActivity = SaveLoopActivity;

            // Captured after InitializeComponent so the designer positions of lblParameter and
            // svnSaveVar can be restored when switching back to the for-count layout.
            labelLocation = lblParameter.Location;
            varNameLocation = svnSaveVar.Location;
        }


        /// <summary>
        /// 循环控制 改变事件，控制相关项显示隐藏，并修改相关项位置
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnLoopTypeChanged(object sender, EventArgs e)
        {
            // Checking one button unchecks another, so this runs for both buttons. It ignores
            // sender and tests the Checked states in a fixed order (table, for-count, list, while,
            // forever), so the last call lays out the kind that ends up selected.
            if (rbTableRow.Checked)
            {
                // Table-row loops take no result variable, so the label and its selector are
                // hidden and their positions are left unchanged.
                lblParameter.Visible = svnSaveVar.Visible = false;
                return;
            }

            // Table mode hides this pair, so every other kind has to make it visible again.
            lblParameter.Visible = svnSaveVar.Visible = true;

            if (rbForCount.Checked)
            {
                lblParameter.Text = "次数";
                // Restores the designer positions (309, 142) and (403, 137), which sit beside
                // rbForCount at Y 141.
                lblParameter.Location = labelLocation;
                this.svnSaveVar.Location = varNameLocation;
                // In for-count mode svnSaveVar holds the count instead of a result variable, which
                // is why the label reads 次数 and a different ShowVarName filter is applied.
                svnSaveVar.ShowVarName(true, false, false, false);
                return;
            }

            // The list, while and forever kinds share this text and filter; they differ only in
            // the row the pair moves to.
            lblParameter.Text = "结果变量名";

            // 结果变量
            svnSaveVar.ShowVarName(false, false, true, false);

            if (rbListIndex.Checked)
            {
                // The label sits 4 pixels below the radio button's top edge, so it lines up with
                // the taller SelectVarName control placed at the button's own Y.
                lblParameter.Location = new Point(labelLocation.X, rbListIndex.Location.Y + 4);
                // Example: rbListIndex is at Y 61, so the label goes to (309, 65) and the selector
                // to (403, 61).
                svnSaveVar.Location = new Point(varNameLocation.X, rbListIndex.Location.Y);
                return;
            }

            if (rbWhileCount.Checked)
            {
                lblParameter.Location = new Point(labelLocation.X, rbWhileCount.Location.Y + 4);
                svnSaveVar.Location = new Point(varNameLocation.X, rbWhileCount.Location.Y);
                return;
            }

            // Reached only when rbForever is checked, since every other kind returns earlier.
            lblParameter.Location = new Point(labelLocation.X, rbForever.Location.Y + 4);
            svnSaveVar.Location = new Point(varNameLocation.X, rbForever.Location.Y);
        }


        /// <summary>
        /// Fills every control whatever the loop kind. Number must lie between 1 and 10000, because
        /// NumericUpDown throws when Value is set outside its Minimum and Maximum.
        /// </summary>
        public override void SetActivity(Activity activity)
        {
            // If activity is not a LoopStartActivity, loopActivity becomes null and the next line
            // throws.
            loopActivity = activity as LoopStartActivity;

            tbActivityName.Text = loopActivity.Name;

            // 循环类型
            switch (loopActivity.LoopType)
            {
                // Checking a radio button raises OnLoopTypeChanged, so the layout for the stored
                // kind is applied before the values below are filled in.
                case LoopType.IntWhile:
                    // Setting Checked on a button that is already checked raises no
                    // CheckedChanged, so the current layout stays. A LoopType that matches no case
                    // leaves the buttons unchanged.
                    rbWhileCount.Checked = true;
                    break;

                case LoopType.ListLst:
                    rbListIndex.Checked = true;
                    break;

                case LoopType.CountString:
                    rbForCount.Checked = true;
                    break;

                case LoopType.ListLstString:
                    rbTableRow.Checked = true;
                    break;

                case LoopType.Forever:
                    rbForever.Checked = true;
                    break;
            }

            // 循环次数
            nudNumber.Value = loopActivity.Number;

            // 列表变量名
            svnListVar.VarName = loopActivity.ListVarName;

            // 结果变量名
            svnSaveVar.VarName = loopActivity.SaveVarName;

            // 次数变量名
            svnIntVar.VarName = loopActivity.IntVarName;

            // 表格
            svnTableVar.VarName = loopActivity.TableVarName;
        }

        /// <summary>
        /// 初始化窗口组件
        /// </summary>
        private void InitializeComponent()
        {
            this.lblParameter = new System.Windows.Forms.Label();
            this.rbWhileCount = new System.Windows.Forms.RadioButton();
            this.rbListIndex = new System.Windows.Forms.RadioButton();
            this.rbForCount = new System.Windows.Forms.RadioButton();
            this.svnListVar = new litsdk.SelectVarName();
            this.svnSaveVar = new litsdk.SelectVarName();
            this.nudNumber = new System.Windows.Forms.NumericUpDown();
            this.rbForever = new System.Windows.Forms.RadioButton();
            this.svnIntVar = new litsdk.SelectVarName();
            this.rbTableRow = new System.Windows.Forms.RadioButton();
            this.svnTableVar = new litsdk.SelectVarName();
            this.lblHint = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).BeginInit();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.lblHint);
            this.scActivityUI.Panel1.Controls.Add(this.svnTableVar);
            this.scActivityUI.Panel1.Controls.Add(this.nudNumber);
            this.scActivityUI.Panel1.Controls.Add(this.svnSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.svnIntVar);
            this.scActivityUI.Panel1.Controls.Add(this.svnListVar);
            this.scActivityUI.Panel1.Controls.Add(this.rbTableRow);
            this.scActivityUI.Panel1.Controls.Add(this.rbForCount);
            this.scActivityUI.Panel1.Controls.Add(this.rbListIndex);
            this.scActivityUI.Panel1.Controls.Add(this.rbForever);
            this.scActivityUI.Panel1.Controls.Add(this.rbWhileCount);
            this.scActivityUI.Panel1.Controls.Add(this.lblParameter);
            // 
            // lblParameter
            // 
            this.lblParameter.AutoSize = true;
            this.lblParameter.Location = new System.Drawing.Point(309, 142);
            this.lblParameter.Name = "lblParameter";
            this.lblParameter.Size = new System.Drawing.Size(89, 12);
            this.lblParameter.TabIndex = 3;
            this.lblParameter.Text = "次数";
            // 
            // rbWhileCount
            // 
            this.rbWhileCount.AutoSize = true;
            this.rbWhileCount.Location = new System.Drawing.Point(33, 22);
            this.rbWhileCount.Name = "rbWhileCount";
            this.rbWhileCount.Size = new System.Drawing.Size(71, 16);
            this.rbWhileCount.TabIndex = 4;
            this.rbWhileCount.TabStop = true;
            this.rbWhileCount.Text = "while计次";
            this.rbWhileCount.UseVisualStyleBackColor = true;
            // 
            // rbListIndex
            // 
            this.rbListIndex.AutoSize = true;
            this.rbListIndex.Location = new System.Drawing.Point(33, 61);
            this.rbListIndex.Name = "rbListIndex";
            this.rbListIndex.Size = new System.Drawing.Size(95, 16);
            this.rbListIndex.TabIndex = 4;
            this.rbListIndex.TabStop = true;
            this.rbListIndex.Text = "列表索引循环";
            this.rbListIndex.UseVisualStyleBackColor = true;
            // 
            // rbForCount
            // 
            this.rbForCount.AutoSize = true;
            this.rbForCount.Location = new System.Drawing.Point(33, 141);
            this.rbForCount.Name = "rbForCount";
            this.rbForCount.Size = new System.Drawing.Size(95, 16);
            this.rbForCount.TabIndex = 4;
            this.rbForCount.TabStop = true;
            this.rbForCount.Text = "for计次循环";
            this.rbForCount.UseVisualStyleBackColor = true;
            // 
            // svnListVar
            // 
            this.svnListVar.Location = new System.Drawing.Point(158, 138);
            this.svnListVar.Name = "svnListVar";
            this.svnListVar.Size = new System.Drawing.Size(145, 23);
            this.svnListVar.TabIndex = 5;
            this.svnListVar.VarName = "";
            // 
            // svnSaveVar
            // 
            this.svnSaveVar.Location = new System.Drawing.Point(403, 137);
            this.svnSaveVar.Name = "svnSaveVar";
            this.svnSaveVar.Size = new System.Drawing.Size(145, 23);
            this.svnSaveVar.TabIndex = 5;
            this.svnSaveVar.VarName = "";
            // 
            // nudNumber
            // 
            this.nudNumber.Location = new System.Drawing.Point(158, 61);
            this.nudNumber.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudNumber.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudNumber.Name = "nudNumber";
            this.nudNumber.Size = new System.Drawing.Size(118, 21);
            this.nudNumber.TabIndex = 6;
            this.nudNumber.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // rbForever
            // 
            this.rbForever.AutoSize = true;
            this.rbForever.Location = new System.Drawing.Point(33, 101);
            this.rbForever.Name = "rbForever";
            this.rbForever.Size = new System.Drawing.Size(119, 16);
            this.rbForever.TabIndex = 4;
            this.rbForever.TabStop = true;
            this.rbForever.Text = "for循环 - 不断循环";
            this.rbForever.UseVisualStyleBackColor = true;
            // 
            // svnIntVar
            // 
            this.svnIntVar.Location = new System.Drawing.Point(158, 99);
            this.svnIntVar.Name = "svnIntVar";
            this.svnIntVar.Size = new System.Drawing.Size(144, 23);
            this.svnIntVar.TabIndex = 5;
            this.svnIntVar.VarName = "";
            // 
            // rbTableRow
            // 
            this.rbTableRow.AutoSize = true;
            this.rbTableRow.Location = new System.Drawing.Point(33, 181);
            this.rbTableRow.Name = "rbTableRow";
            this.rbTableRow.Size = new System.Drawing.Size(95, 16);
            this.rbTableRow.TabIndex = 4;
            this.rbTableRow.TabStop = true;
            this.rbTableRow.Text = "表格行索引循环";
            this.rbTableRow.UseVisualStyleBackColor = true;
            // 
            // svnTableVar
            // 
            this.svnTableVar.Location = new System.Drawing.Point(158, 177);
            this.svnTableVar.Name = "svnTableVar";
            this.svnTableVar.Size = new System.Drawing.Size(145, 23);
            this.svnTableVar.TabIndex = 7;
            this.svnTableVar.VarName = "";
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.ForeColor = System.Drawing.Color.FromArgb(0, 192, 0);
            this.lblHint.Location = new System.Drawing.Point(313, 184);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(197, 12);
            this.lblHint.TabIndex = 8;
            this.lblHint.Text = "列表变量名：执行后会显示循环变量";
            // 
            // 循环控制_数据项
            // 
            this.Name = "循环控制_数据项";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudNumber)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The first checked button in the chain decides LoopType. The activity name is stored with
        /// its surrounding whitespace trimmed, so "  loop " is saved as "loop".
        /// </summary>
        private void SaveLoopActivity()
        {
            // If no radio button is checked, LoopType keeps its existing value.
            if (rbWhileCount.Checked)
            {
                loopActivity.LoopType = LoopType.IntWhile;
            }
            else if (rbListIndex.Checked)
            {
                loopActivity.LoopType = LoopType.ListLst;
            }
            else if (rbForCount.Checked)
            {
                // For-count is stored as CountString and table-row as ListLstString; SetActivity
                // maps these same pairs back to the buttons.
                loopActivity.LoopType = LoopType.CountString;
            }
            else if (rbForever.Checked)
            {
                loopActivity.LoopType = LoopType.Forever;
            }
            else if (rbTableRow.Checked)
            {
                loopActivity.LoopType = LoopType.ListLstString;
            }

            // The cast cannot overflow because nudNumber is limited to the range 1 to 10000.
            loopActivity.Number = (int) nudNumber.Value;

            // Every variable name is written back whatever the loop kind, so names for unused
            // kinds are kept too.
            loopActivity.ListVarName = svnListVar.VarName;

            loopActivity.SaveVarName = svnSaveVar.VarName;

            loopActivity.IntVarName = svnIntVar.VarName;

            loopActivity.TableVarName = svnTableVar.VarName;

            // 活动名
            loopActivity.Name = tbActivityName.Text.Trim();
        }

    }
}
