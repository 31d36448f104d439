/*
 * Edits a sheet activity in a form panel. SetActivity copies the activity's Excel name, sheet
 * type, sheet name, switch flag and name into the controls. Save writes the control values back
 * into the same object, and the constructor registers it as SaveActivity. SetActivity must run
 * before Save, because Save writes through the sa field and throws on null. Each of the five sheet
 * types maps to one radio button.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using litsdk;
using litexcel;

namespace SheetActivityUI
{
    internal class SheetActivityEditor : ILitUI
    {
        /// <summary>
        /// The activity being edited. SetActivity assigns it, and Save changes it in place rather
        /// than creating a new one.
        /// </summary>
        SheetActivity sa;

        private System.ComponentModel.IContainer components = null;

        public SheetActivityEditor()
        {
            InitializeComponent();
            insVarname.ShowVarName(true, false, true, tbSheetName);
            ExcelActivityUi.ActivityComboFiller.PopulateExcelNames(tbExcelName);
            // Save is private, so the base class's SaveActivity delegate is the only way callers
            // outside this class can commit edits.
            SaveActivity = Save;
        }

        public override string ActivityType
        {
            get { return "op_sheet"; }
        }

        public override void SetActivity(Activity activity)
        {
            // activity must be a SheetActivity. Any other type leaves sa null, and the next line throws
            // NullReferenceException.
            sa = activity as SheetActivity;
            this.tbExcelName.Text = sa.ExcelName;
            // If SheetType matches no case, no radio button is checked here, and the buttons keep
            // their earlier state.
            switch (sa.SheetType)
            {
                case SheetType.Select:
                    this.rbSelect.Checked = true;
                    break;
                case SheetType.Create:
                    this.rbCreate.Checked = true;
                    break;
                case SheetType.Open:
                    rbOpen.Checked = true;
                    break;
                case SheetType.Save:
                    this.rbSave.Checked = true;
                    break;
                case SheetType.Close:
                    rbClose.Checked = true;
                    break;
            }
            this.tbSheetName.Text = sa.SheetName;
            this.chkSwitchAfterChange.Checked = sa.SwitchAfterChange;

            // tbActivityName is not declared in this class, so it is inherited from ILitUI.
            this.tbActivityName.Text = sa.Name;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places every control into scActivityUI.Panel1, which is inherited. rbOpen is made
        /// invisible here, so a user can only get the Open type by loading an activity that already
        /// has it.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rbSelect = new System.Windows.Forms.RadioButton();
            this.rbClose = new System.Windows.Forms.RadioButton();
            this.rbCreate = new System.Windows.Forms.RadioButton();
            this.tbSheetName = new System.Windows.Forms.TextBox();
            this.tbExcelName = new System.Windows.Forms.ComboBox();
            this.lblActivityName = new System.Windows.Forms.Label();
            this.rbOpen = new System.Windows.Forms.RadioButton();
            this.insVarname = new litsdk.InsertVarName();
            this.rbSave = new System.Windows.Forms.RadioButton();
            this.chkSwitchAfterChange = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.label3);
            this.scActivityUI.Panel1.Controls.Add(this.chkSwitchAfterChange);
            this.scActivityUI.Panel1.Controls.Add(this.insVarname);
            this.scActivityUI.Panel1.Controls.Add(this.rbOpen);
            this.scActivityUI.Panel1.Controls.Add(this.tbExcelName);
            this.scActivityUI.Panel1.Controls.Add(this.lblActivityName);
            this.scActivityUI.Panel1.Controls.Add(this.tbSheetName);
            this.scActivityUI.Panel1.Controls.Add(this.rbCreate);
            this.scActivityUI.Panel1.Controls.Add(this.rbSave);
            this.scActivityUI.Panel1.Controls.Add(this.rbClose);
            this.scActivityUI.Panel1.Controls.Add(this.rbSelect);
            this.scActivityUI.Panel1.Controls.Add(this.label1);
            this.scActivityUI.Panel1.Controls.Add(this.label2);
            // 
            // lblActivityName
            // 
            this.lblActivityName.AutoSize = true;
            this.lblActivityName.Location = new System.Drawing.Point(27, 26);
            this.lblActivityName.Name = "lblActivityName";
            this.lblActivityName.Size = new System.Drawing.Size(59, 12);
            this.lblActivityName.TabIndex = 3;
            this.lblActivityName.Text = "Excel名称：";
            // 
            // tbExcelName
            // 
            this.tbExcelName.FormattingEnabled = true;
            this.tbExcelName.Location = new System.Drawing.Point(90, 23);
            this.tbExcelName.Name = "tbExcelName";
            this.tbExcelName.Size = new System.Drawing.Size(148, 20);
            this.tbExcelName.TabIndex = 4;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(33, 61);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "表格类型:";
            // 
            // rbSelect
            // 
            this.rbSelect.AutoSize = true;
            this.rbSelect.Location = new System.Drawing.Point(90, 60);
            this.rbSelect.Name = "rbSelect";
            this.rbSelect.Size = new System.Drawing.Size(95, 16);
            this.rbSelect.TabIndex = 1;
            this.rbSelect.TabStop = true;
            this.rbSelect.Text = "选择sheet页";
            this.rbSelect.UseVisualStyleBackColor = true;
            // 
            // rbClose
            // 
            this.rbClose.AutoSize = true;
            this.rbClose.Location = new System.Drawing.Point(340, 61);
            this.rbClose.Name = "rbClose";
            this.rbClose.Size = new System.Drawing.Size(107, 16);
            this.rbClose.TabIndex = 1;
            this.rbClose.TabStop = true;
            this.rbClose.Text = "关闭excel文件";
            this.rbClose.UseVisualStyleBackColor = true;
            // 
            // rbSave
            // 
            this.rbSave.AutoSize = true;
            this.rbSave.Location = new System.Drawing.Point(211, 61);
            this.rbSave.Name = "rbSave";
            this.rbSave.Size = new System.Drawing.Size(107, 16);
            this.rbSave.TabIndex = 1;
            this.rbSave.TabStop = true;
            this.rbSave.Text = "保存excel文件";
            this.rbSave.UseVisualStyleBackColor = true;
            // 
            // rbCreate
            // 
            this.rbCreate.AutoSize = true;
            this.rbCreate.Location = new System.Drawing.Point(90, 97);
            this.rbCreate.Name = "rbCreate";
            this.rbCreate.Size = new System.Drawing.Size(95, 16);
            this.rbCreate.TabIndex = 1;
            this.rbCreate.TabStop = true;
            this.rbCreate.Text = "创建excel文件";
            this.rbCreate.UseVisualStyleBackColor = true;
            // 
            // tbSheetName
            // 
            this.tbSheetName.Location = new System.Drawing.Point(90, 132);
            this.tbSheetName.Name = "tbSheetName";
            this.tbSheetName.Size = new System.Drawing.Size(148, 21);
            this.tbSheetName.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(21, 137);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sheet 名称：";
            // 
            // insVarname
            // 
            this.insVarname.Location = new System.Drawing.Point(244, 133);
            this.insVarname.Name = "insVarname";
            this.insVarname.Size = new System.Drawing.Size(16, 16);
            this.insVarname.TabIndex = 6;
            // 
            // rbOpen
            // 
            this.rbOpen.AutoSize = true;
            this.rbOpen.Location = new System.Drawing.Point(211, 97);
            this.rbOpen.Name = "rbOpen";
            this.rbOpen.Size = new System.Drawing.Size(107, 16);
            this.rbOpen.TabIndex = 5;
            this.rbOpen.TabStop = true;
            this.rbOpen.Text = "打开excel文件";
            this.rbOpen.UseVisualStyleBackColor = true;
            this.rbOpen.Visible = false;
            // 
            // chkSwitchAfterChange
            // 
            this.chkSwitchAfterChange.AutoSize = true;
            this.chkSwitchAfterChange.Location = new System.Drawing.Point(285, 134);
            this.chkSwitchAfterChange.Name = "chkSwitchAfterChange";
            this.chkSwitchAfterChange.Size = new System.Drawing.Size(156, 16);
            this.chkSwitchAfterChange.TabIndex = 7;
            this.chkSwitchAfterChange.Text = "自动切换到此sheet页";
            this.chkSwitchAfterChange.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Green;
            this.label3.Location = new System.Drawing.Point(253, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(233, 12);
            this.label3.TabIndex = 40;
            this.label3.Text = "*不要删除Sheet,Sheet只能通过创建生成";
            // 
            // SheetActivityUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "SheetActivityUI";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private void Save()
        {
            sa.ExcelName = tbExcelName.Text;
            // Buttons are tested in the order Close, Save, Create, Open, Select, and the first
            // checked one sets the type. If none is checked, sa.SheetType keeps its previous
            // value.
            switch (rbClose.Checked)
            {
                case true:
                    sa.SheetType = SheetType.Close;
                    break;
                default:
                    if (rbSave.Checked)
                    {
                        sa.SheetType = SheetType.Save;
                    } else
                    {
                        if (rbCreate.Checked)
                        {
                            sa.SheetType = SheetType.Create;
                        } else
                        {
                            if (rbOpen.Checked)
                            {
                                sa.SheetType = SheetType.Open;
                            } else if (rbSelect.Checked)
                            {
                                sa.SheetType = SheetType.Select;
                            }
                        }
                    }
                    break;
            }
            // The sheet name is stored as typed. Empty text is stored too.
            sa.SheetName = tbSheetName.Text;
            sa.SwitchAfterChange = chkSwitchAfterChange.Checked;

            sa.Name = tbActivityName.Text;
        }

        private System.Windows.Forms.Label lblActivityName;
        private System.Windows.Forms.RadioButton rbSelect;
        private System.Windows.Forms.RadioButton rbClose;
        private System.Windows.Forms.RadioButton rbSave;
        private System.Windows.Forms.RadioButton rbCreate;
        private System.Windows.Forms.TextBox tbSheetName;
        private System.Windows.Forms.Label label1;
        private InsertVarName insVarname;
        private System.Windows.Forms.RadioButton rbOpen;
        private System.Windows.Forms.CheckBox chkSwitchAfterChange;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox tbExcelName;
        private System.Windows.Forms.Label label3;
    }
}
