namespace belbetia.UI
{
    internal class TableActivityUI : litsdk.IActivityView
    {
        private litcore.activity.TableActivity _activity;



        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label label1;

        private System.Windows.Forms.RadioButton CheckOpt;

        private System.Windows.Forms.RadioButton SelectOpt;

        private System.Windows.Forms.RadioButton BillOfMaterialOpt;

        private System.Windows.Forms.RadioButton SubTableOpt;

        private System.Windows.Forms.RadioButton RadioOpt;

        private System.Windows.Forms.RadioButton MultSelectOpt;

        private litsdk.SelectVarName SelectedTableVarName;

        private litsdk.SelectMultVarName SeletedFields;

        private litsdk.SelectMultVarName EditsData;

        private System.Windows.Forms.Label label9;

        private System.Windows.Forms.Label label8;

        private System.Windows.Forms.Label label6;

        private System.Windows.Forms.Label label2;

        private System.Windows.Forms.RadioButton SelectDataOpt;

        private System.Windows.Forms.RadioButton PivotTableOpt;

        private System.Windows.Forms.RadioButton PickOpt;

        private System.Windows.Forms.RadioButton NormalTableOpt;

        public TableActivityUI()
        {
            InitializeComponent();

            SeletedFields.ShowVarName(true, false, true, false);

            EditsData.ShowVarName(true, false, true, false);

            SelectedTableVarName.ShowVarName(false, false, false, true);

            this.SaveActivity = SaveTableActivity;



        }

        public override void SetActivity(litsdk.Activity activity)
        {
            _activity = activity as litcore.activity.TableActivity;


            SelectedTableVarName.VarName = _activity.TableVarName;

            switch (_activity.TableType)
            {

                case litcore.type.TableType.Pivot:

                    PivotTableOpt.Checked = true;

                    break;

                case litcore.type.TableType.Pick:

                    PickOpt.Checked = true;

                    break;

                case litcore.type.TableType.BillOfMaterial:

                    BillOfMaterialOpt.Checked = true;

                    break;

                case litcore.type.TableType.Multiple:

                    MultSelectOpt.Checked = true;

                    break;

                case litcore.type.TableType.Radio:

                    RadioOpt.Checked = true;

                    break;

                case litcore.type.TableType.SelectData:

                    SelectDataOpt.Checked = true;

                    break;

                case litcore.type.TableType.Normal:

                    NormalTableOpt.Checked = true;

                    break;

                case  litcore.type.TableType.SubTable:

                    SubTableOpt.Checked = true;

                    break;
                case litcore.type.TableType.Check:

                    CheckOpt.Checked = true;

                    break;

                case litcore.type.TableType.Select:

                    SelectOpt.Checked = true;

                    break;

                default:

                    break;
            }



            SeletedFields.VarNames = _activity.SeletFields;

            EditsData.VarNames = _activity.EditFields;

            tbActivityName.Text = _activity.Name;
        }

        private void OtherOpts_CheckedChanged(object sender, System.EventArgs e)
        {
            bool editVisible = NormalTableOpt.Checked || SelectOpt.Checked || PickOpt.Checked || SelectDataOpt.Checked;

            EditsData.Visible = editVisible;

            label2.Visible = editVisible;

            label9.Text = PivotTableOpt.Checked ? "聚合字段" : "数据字段";

            label2.Text = (PickOpt.Checked == true || SelectDataOpt.Checked == true) ? "展示字段" : "选择字段";

            bool selectVisible = !RadioOpt.Checked && !MultSelectOpt.Checked;

            SeletedFields.Visible = selectVisible;

            label9.Visible = selectVisible;

            if (SelectDataOpt.Checked)
            {
                EditsData.ShowVarName(false, false, false, true);
            }
            else
            {
                EditsData.ShowVarName(true, false, false, false);
            }
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TableActivityUI));
            this.label1 = new System.Windows.Forms.Label();
            this.SelectedTableVarName = new litsdk.SelectVarName();
            this.SelectOpt = new System.Windows.Forms.RadioButton();
            this.BillOfMaterialOpt = new System.Windows.Forms.RadioButton();
            this.SubTableOpt = new System.Windows.Forms.RadioButton();
            this.CheckOpt = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.SeletedFields = new litsdk.SelectMultVarName();
            this.NormalTableOpt = new System.Windows.Forms.RadioButton();
            this.MultSelectOpt = new System.Windows.Forms.RadioButton();
            this.RadioOpt = new System.Windows.Forms.RadioButton();
            this.label6 = new System.Windows.Forms.Label();
            this.EditsData = new litsdk.SelectMultVarName();
            this.SelectDataOpt = new System.Windows.Forms.RadioButton();
            this.PivotTableOpt = new System.Windows.Forms.RadioButton();
            this.PickOpt = new System.Windows.Forms.RadioButton();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.scActivityUI.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.SelectDataOpt);
            this.scActivityUI.Panel1.Controls.Add(this.PickOpt);
            this.scActivityUI.Panel1.Controls.Add(this.CheckOpt);
            this.scActivityUI.Panel1.Controls.Add(this.MultSelectOpt);
            this.scActivityUI.Panel1.Controls.Add(this.label8);
            this.scActivityUI.Panel1.Controls.Add(this.NormalTableOpt);
            this.scActivityUI.Panel1.Controls.Add(this.SelectOpt);
            this.scActivityUI.Panel1.Controls.Add(this.RadioOpt);
            this.scActivityUI.Panel1.Controls.Add(this.SubTableOpt);
            this.scActivityUI.Panel1.Controls.Add(this.BillOfMaterialOpt);
            this.scActivityUI.Panel1.Controls.Add(this.PivotTableOpt);
            this.scActivityUI.Panel1.Controls.Add(this.SelectedTableVarName);
            this.scActivityUI.Panel1.Controls.Add(this.EditsData);
            this.scActivityUI.Panel1.Controls.Add(this.SeletedFields);
            this.scActivityUI.Panel1.Controls.Add(this.label2);
            this.scActivityUI.Panel1.Controls.Add(this.label9);
            this.scActivityUI.Panel1.Controls.Add(this.label6);
            this.scActivityUI.Panel1.Controls.Add(this.label1);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(44, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "表格变量";
            // 
            // SelectedTableVarName
            // 
            this.SelectedTableVarName.Location = new System.Drawing.Point(103, 17);
            this.SelectedTableVarName.Name = "SelectedTableVarName";
            this.SelectedTableVarName.Size = new System.Drawing.Size(187, 23);
            this.SelectedTableVarName.TabIndex = 2;
            this.SelectedTableVarName.VarName = "";
            // 
            // SelectOpt
            // 
            this.SelectOpt.AutoSize = true;
            this.SelectOpt.Location = new System.Drawing.Point(103, 81);
            this.SelectOpt.Name = "SelectOpt";
            this.SelectOpt.Size = new System.Drawing.Size(71, 16);
            this.SelectOpt.TabIndex = 3;
            this.SelectOpt.TabStop = true;
            this.SelectOpt.Text = "单选框架";
            this.SelectOpt.UseVisualStyleBackColor = true;
            this.SelectOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // BillOfMaterialOpt
            // 
            this.BillOfMaterialOpt.AutoSize = true;
            this.BillOfMaterialOpt.Location = new System.Drawing.Point(180, 54);
            this.BillOfMaterialOpt.Name = "BillOfMaterialOpt";
            this.BillOfMaterialOpt.Size = new System.Drawing.Size(71, 16);
            this.BillOfMaterialOpt.TabIndex = 3;
            this.BillOfMaterialOpt.TabStop = true;
            this.BillOfMaterialOpt.Text = "BOM架构";
            this.BillOfMaterialOpt.UseVisualStyleBackColor = true;
            this.BillOfMaterialOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // SubTableOpt
            // 
            this.SubTableOpt.AutoSize = true;
            this.SubTableOpt.Location = new System.Drawing.Point(263, 54);
            this.SubTableOpt.Name = "SubTableOpt";
            this.SubTableOpt.Size = new System.Drawing.Size(71, 16);
            this.SubTableOpt.TabIndex = 3;
            this.SubTableOpt.TabStop = true;
            this.SubTableOpt.Text = "复数多行";
            this.SubTableOpt.UseVisualStyleBackColor = true;
            this.SubTableOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // CheckOpt
            // 
            this.CheckOpt.AutoSize = true;
            this.CheckOpt.Location = new System.Drawing.Point(344, 54);
            this.CheckOpt.Name = "CheckOpt";
            this.CheckOpt.Size = new System.Drawing.Size(71, 16);
            this.CheckOpt.TabIndex = 5;
            this.CheckOpt.TabStop = true;
            this.CheckOpt.Text = "打钩功能";
            this.CheckOpt.UseVisualStyleBackColor = true;
            this.CheckOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(44, 154);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 0;
            this.label2.Text = "选择字段";
            // 
            // SeletedFields
            // 
            this.SeletedFields.Location = new System.Drawing.Point(103, 113);
            this.SeletedFields.Name = "SeletedFields";
            this.SeletedFields.Size = new System.Drawing.Size(397, 23);
            this.SeletedFields.TabIndex = 1;
            this.SeletedFields.VarNames = ((System.Collections.Generic.List<string>)(resources.GetObject("SeletedFields.VarNames")));
            // 
            // NormalTableOpt
            // 
            this.NormalTableOpt.AutoSize = true;
            this.NormalTableOpt.Location = new System.Drawing.Point(180, 81);
            this.NormalTableOpt.Name = "NormalTableOpt";
            this.NormalTableOpt.Size = new System.Drawing.Size(71, 16);
            this.NormalTableOpt.TabIndex = 3;
            this.NormalTableOpt.TabStop = true;
            this.NormalTableOpt.Text = "表格数据";
            this.NormalTableOpt.UseVisualStyleBackColor = true;
            this.NormalTableOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // MultSelectOpt
            // 
            this.MultSelectOpt.AutoSize = true;
            this.MultSelectOpt.Location = new System.Drawing.Point(344, 81);
            this.MultSelectOpt.Name = "MultSelectOpt";
            this.MultSelectOpt.Size = new System.Drawing.Size(71, 16);
            this.MultSelectOpt.TabIndex = 5;
            this.MultSelectOpt.TabStop = true;
            this.MultSelectOpt.Text = "多选变量";
            this.MultSelectOpt.UseVisualStyleBackColor = true;
            this.MultSelectOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // RadioOpt
            // 
            this.RadioOpt.AutoSize = true;
            this.RadioOpt.Location = new System.Drawing.Point(263, 81);
            this.RadioOpt.Name = "RadioOpt";
            this.RadioOpt.Size = new System.Drawing.Size(71, 16);
            this.RadioOpt.TabIndex = 3;
            this.RadioOpt.TabStop = true;
            this.RadioOpt.Text = "单选变量";
            this.RadioOpt.UseVisualStyleBackColor = true;
            this.RadioOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(44, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(53, 12);
            this.label6.TabIndex = 0;
            this.label6.Text = "编辑字段";
            // 
            // EditsData
            // 
            this.EditsData.Location = new System.Drawing.Point(103, 150);
            this.EditsData.Name = "EditsData";
            this.EditsData.Size = new System.Drawing.Size(397, 23);
            this.EditsData.TabIndex = 1;
            this.EditsData.VarNames = ((System.Collections.Generic.List<string>)(resources.GetObject("EditsData.VarNames")));
            // 
            // SelectDataOpt
            // 
            this.SelectDataOpt.AutoSize = true;
            this.SelectDataOpt.Location = new System.Drawing.Point(429, 81);
            this.SelectDataOpt.Name = "SelectDataOpt";
            this.SelectDataOpt.Size = new System.Drawing.Size(71, 16);
            this.SelectDataOpt.TabIndex = 6;
            this.SelectDataOpt.TabStop = true;
            this.SelectDataOpt.Text = "选择数据";
            this.SelectDataOpt.UseVisualStyleBackColor = true;
            this.SelectDataOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // PivotTableOpt
            // 
            this.PivotTableOpt.AutoSize = true;
            this.PivotTableOpt.Location = new System.Drawing.Point(103, 54);
            this.PivotTableOpt.Name = "PivotTableOpt";
            this.PivotTableOpt.Size = new System.Drawing.Size(71, 16);
            this.PivotTableOpt.TabIndex = 3;
            this.PivotTableOpt.TabStop = true;
            this.PivotTableOpt.Text = "数据透视";
            this.PivotTableOpt.UseVisualStyleBackColor = true;
            this.PivotTableOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // PickOpt
            // 
            this.PickOpt.AutoSize = true;
            this.PickOpt.Location = new System.Drawing.Point(429, 56);
            this.PickOpt.Name = "PickOpt";
            this.PickOpt.Size = new System.Drawing.Size(71, 16);
            this.PickOpt.TabIndex = 6;
            this.PickOpt.TabStop = true;
            this.PickOpt.Text = "挑选数据";
            this.PickOpt.UseVisualStyleBackColor = true;
            this.PickOpt.CheckedChanged += new System.EventHandler(this.OtherOpts_CheckedChanged);
            // 
            // label8
            // 
            this.label8.ForeColor = System.Drawing.Color.Green;
            this.label8.Location = new System.Drawing.Point(44, 190);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(499, 34);
            this.label8.TabIndex = 4;
            this.label8.Text = "展示T字段";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(44, 116);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(53, 12);
            this.label9.TabIndex = 0;
            this.label9.Text = "聚合字段";
            // 
            // TableActivityUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "TableActivityUI";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);

        }

      

        private void SaveTableActivity()
        {
            _activity.TableVarName = SelectedTableVarName.VarName;

            if (PivotTableOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.Pivot;
            }
            else if (RadioOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.Radio;
            }
            else if (SubTableOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.SubTable;
            }
            else if (BillOfMaterialOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.BillOfMaterial;
            }
            else if (NormalTableOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.Normal;
            }
            else if (SelectOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.Select;
            }
            else if (MultSelectOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.Multiple;
            }
            else if (CheckOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.Check;
            }
            else if (PickOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.Pick;
            }
            else if (SelectDataOpt.Checked)
            {
                _activity.TableType = litcore.type.TableType.SelectData;
            }

            _activity.SeletFields = SeletedFields.VarNames;

            _activity.EditFields = EditsData.VarNames;

            _activity.Name = tbActivityName.Text;
        }
    }
}
