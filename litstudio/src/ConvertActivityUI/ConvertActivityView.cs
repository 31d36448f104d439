namespace ConvertActivityUI
{
    using litcore.activity;
    using litcore.type;
    using litsdk;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ConvertActivityView : IActivityView
    {
        private RadioButton rbStrToList;
        private Label labSpare;
        private Label labVarB;
        private SelectVarName varNameA;
        private SelectVarName varNameB;
        private RadioButton rbListToList;
        private RadioButton rbStrLength;
        private RadioButton rbListCount;
        private RadioButton rbTableToStr;
        private RadioButton rbListJoin;
        private Label labJoinStr;
        private TextBox txtJoinStr;
        private RadioButton rbTableRowCount;
        private RadioButton rbStrSplit;
        private Label labVarA;
        private Label labConvertTitle;
        private Label labVarTitle;
        private RadioButton rbListToStr;
        private RadioButton rbTableToTable;
        private RadioButton rbStrToTable;
        private RadioButton rbStrToInt;
        private ConvertActivity convertActivity;

        public ConvertActivityView()
        {
            Support.StaticHelpers.Initialize();
            this.InitializeComponent();
            // Every RadioButton in Panel1 gets the same handler, so one extra radio button added
            // there in the designer would also trigger the variable filtering. This loop must run
            // after InitializeComponent, or Panel1 is still empty and nothing is hooked.
            foreach (Control control in this.scActivityUI.Panel1.Controls)
            {
                RadioButton radioButton = control as RadioButton;
                if (radioButton != null)
                {
                    radioButton.CheckedChanged += new System.EventHandler(this.OnConvertTypeChanged);
                }
            }
            // The if/else order decides nothing when exactly one radio button is checked. If none
            // is checked, ConvertType keeps the value it had when loaded, but the variables, name
            // and separator are still written.
            SaveActivity = delegate {
                if (this.rbStrToList.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.StrToList;
                }
                else if (this.rbStrToInt.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.StrToInt;
                }
                else if (this.rbListToList.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.ListToList;
                }
                else if (this.rbListCount.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.ListCount;
                }
                else if (this.rbStrLength.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.StrLength;
                }
                else if (this.rbTableToStr.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.TableToStr;
                }
                else if (this.rbListJoin.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.ListJoin;
                }
                else if (this.rbTableRowCount.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.TableRowCount;
                }
                else if (this.rbStrSplit.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.StrSplit;
                }
                else if (this.rbTableToTable.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.TableToTable;
                }
                else if (this.rbListToStr.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.ListToStr;
                }
                else if (this.rbStrToTable.Checked)
                {
                    this.convertActivity.ConvertType = ConvertType.StrToTable;
                }
                this.convertActivity.VarNameA = this.varNameA.VarName;
                this.convertActivity.VarNameB = this.varNameB.VarName;
                this.convertActivity.Name = this.tbActivityName.Text;
                // The separator is saved whatever kind is chosen, even though its box is hidden
                // for every kind except ListJoin and StrSplit.
                this.convertActivity.JoinStr = this.txtJoinStr.Text;
            };
        }

        /// <summary>
        /// Narrows each variable picker to the kinds that fit the chosen conversion. The four flags
        /// to ShowVarName are, in order, string, list, number and table, as the pairs below use
        /// them; for example, StrToInt offers a string source and a number target.
        /// </summary>
        private void OnConvertTypeChanged(object sender, System.EventArgs e)
        {
            if (this.rbStrToList.Checked)
            {
                this.varNameA.ShowVarName(true, false, false, false);
                this.varNameB.ShowVarName(false, true, false, false);
            }
            else if (this.rbStrToInt.Checked)
            {
                this.varNameA.ShowVarName(true, false, false, false);
                this.varNameB.ShowVarName(false, false, true, false);
            }
            else if (this.rbStrLength.Checked)
            {
                this.varNameA.ShowVarName(true, false, false, false);
                this.varNameB.ShowVarName(false, false, true, false);
            }
            else if (this.rbListCount.Checked)
            {
                this.varNameA.ShowVarName(false, true, false, false);
                this.varNameB.ShowVarName(false, false, true, false);
            }
            else if (this.rbListToList.Checked)
            {
                this.varNameA.ShowVarName(false, true, false, false);
                this.varNameB.ShowVarName(false, true, false, false);
            }
            else if (this.rbTableToStr.Checked)
            {
                this.varNameA.ShowVarName(false, false, false, true);
                this.varNameB.ShowVarName(true, false, false, false);
            }
            else if (this.rbListJoin.Checked)
            {
                this.varNameA.ShowVarName(false, true, false, false);
                this.varNameB.ShowVarName(true, false, false, false);
            }
            else if (this.rbTableRowCount.Checked)
            {
                this.varNameA.ShowVarName(false, false, false, true);
                this.varNameB.ShowVarName(false, false, true, false);
            }
            else if (this.rbStrSplit.Checked)
            {
                this.varNameA.ShowVarName(true, false, false, false);
                this.varNameB.ShowVarName(false, true, false, false);
            }
            else if (this.rbTableToTable.Checked)
            {
                this.varNameA.ShowVarName(false, false, false, true);
                this.varNameB.ShowVarName(false, false, false, true);
            }
            else if (this.rbListToStr.Checked)
            {
                this.varNameA.ShowVarName(false, true, false, false);
                this.varNameB.ShowVarName(true, false, false, false);
            }
            else if (this.rbStrToTable.Checked)
            {
                this.varNameA.ShowVarName(true, false, false, false);
                this.varNameB.ShowVarName(false, false, false, true);
            }
            // Only joining and splitting need a separator, so its label and box are hidden for
            // every other kind.
            bool showSeparator = this.rbListJoin.Checked || this.rbStrSplit.Checked;
            this.txtJoinStr.Visible = showSeparator;
            this.labJoinStr.Visible = showSeparator;
        }

        private void VarNameA_Load(object sender, System.EventArgs e)
        {
        }

        private void VarNameB_Load(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Loads a step into the panel. Checking a radio button raises OnConvertTypeChanged, which
        /// filters the pickers before their VarName values are set below.
        /// </summary>
        public override void SetActivity(litsdk.Activity activity)
        {
            // The cast gives null for any activity that is not a ConvertActivity, and the switch
            // would then throw.
            this.convertActivity = activity as ConvertActivity;
            // A ConvertType with no case here checks no button. The pickers then keep their
            // earlier filter and the separator stays hidden.
            switch (this.convertActivity.ConvertType)
            {
                // If the stored kind matches a button that is already checked, setting Checked
                // does not raise CheckedChanged. The filters and the separator's visibility then
                // stay as they are from before.
                case ConvertType.StrToInt:
                    this.rbStrToInt.Checked = true;
                    break;

                case ConvertType.StrToList:
                    this.rbStrToList.Checked = true;
                    break;

                case ConvertType.ListJoin:
                    this.rbListJoin.Checked = true;
                    break;

                case ConvertType.ListToList:
                    this.rbListToList.Checked = true;
                    break;

                case ConvertType.ListCount:
                    this.rbListCount.Checked = true;
                    break;

                case ConvertType.StrLength:
                    this.rbStrLength.Checked = true;
                    break;

                case ConvertType.TableToStr:
                    this.rbTableToStr.Checked = true;
                    break;

                case ConvertType.TableRowCount:
                    this.rbTableRowCount.Checked = true;
                    break;

                case ConvertType.StrSplit:
                    this.rbStrSplit.Checked = true;
                    break;

                case ConvertType.TableToTable:
                    this.rbTableToTable.Checked = true;
                    break;

                case ConvertType.ListToStr:
                    this.rbListToStr.Checked = true;
                    break;

                case ConvertType.StrToTable:
                    this.rbStrToTable.Checked = true;
                    break;
            }
            // The variables are assigned after the kind, so each one lands in a picker already
            // narrowed to the matching variable kinds.
            this.varNameA.VarName = this.convertActivity.VarNameA;
            this.varNameB.VarName = this.convertActivity.VarNameB;
            this.txtJoinStr.Text = this.convertActivity.JoinStr;
            this.tbActivityName.Text = this.convertActivity.Name;
        }

        private void InitializeComponent()
        {
            this.rbStrToInt = new RadioButton();
            this.rbStrToList = new RadioButton();
            this.labSpare = new Label();
            this.labVarB = new Label();
            this.varNameA = new SelectVarName();
            this.varNameB = new SelectVarName();
            this.rbListToList = new RadioButton();
            this.rbListCount = new RadioButton();
            this.rbStrLength = new RadioButton();
            this.rbTableToStr = new RadioButton();
            this.rbListJoin = new RadioButton();
            this.labJoinStr = new Label();
            this.txtJoinStr = new TextBox();
            this.rbTableRowCount = new RadioButton();
            this.rbStrSplit = new RadioButton();
            this.labVarA = new Label();
            this.labVarTitle = new Label();
            this.labConvertTitle = new Label();
            this.rbTableToTable = new RadioButton();
            this.rbListToStr = new RadioButton();
            this.rbStrToTable = new RadioButton();
            ((ISupportInitialize) this.scActivityUI).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.rbStrToTable);
            this.scActivityUI.Panel1.Controls.Add(this.rbListToStr);
            this.scActivityUI.Panel1.Controls.Add(this.labConvertTitle);
            this.scActivityUI.Panel1.Controls.Add(this.labVarTitle);
            this.scActivityUI.Panel1.Controls.Add(this.labVarA);
            this.scActivityUI.Panel1.Controls.Add(this.rbTableToTable);
            this.scActivityUI.Panel1.Controls.Add(this.rbStrSplit);
            this.scActivityUI.Panel1.Controls.Add(this.rbTableRowCount);
            this.scActivityUI.Panel1.Controls.Add(this.txtJoinStr);
            this.scActivityUI.Panel1.Controls.Add(this.labJoinStr);
            this.scActivityUI.Panel1.Controls.Add(this.rbListJoin);
            this.scActivityUI.Panel1.Controls.Add(this.rbTableToStr);
            this.scActivityUI.Panel1.Controls.Add(this.rbListToList);
            this.scActivityUI.Panel1.Controls.Add(this.rbStrLength);
            this.scActivityUI.Panel1.Controls.Add(this.rbListCount);
            this.scActivityUI.Panel1.Controls.Add(this.varNameB);
            this.scActivityUI.Panel1.Controls.Add(this.varNameA);
            this.scActivityUI.Panel1.Controls.Add(this.labVarB);
            this.scActivityUI.Panel1.Controls.Add(this.rbStrToList);
            this.scActivityUI.Panel1.Controls.Add(this.rbStrToInt);
            // 
            // scActivityUI
            // 
            this.scActivityUI.Size = new Size(600, 270);
            // 
            // rbStrToInt
            // 
            this.rbStrToInt.AutoSize = true;
            this.rbStrToInt.Location = new Point(92, 61);
            this.rbStrToInt.Name = StringResources.StringTable.iJJv37ax8o(186);
            this.rbStrToInt.Size = new Size(119, 16);
            this.rbStrToInt.TabIndex = 1;
            this.rbStrToInt.TabStop = true;
            this.rbStrToInt.Text = StringResources.StringTable.iJJv37ax8o(210);
            this.rbStrToInt.UseVisualStyleBackColor = true;
            // 
            // rbStrToList
            // 
            this.rbStrToList.AutoSize = true;
            this.rbStrToList.Location = new Point(422, 61);
            this.rbStrToList.Name = StringResources.StringTable.iJJv37ax8o(232);
            this.rbStrToList.Size = new Size(119, 16);
            this.rbStrToList.TabIndex = 1;
            this.rbStrToList.TabStop = true;
            this.rbStrToList.Text = StringResources.StringTable.iJJv37ax8o(264);
            this.rbStrToList.UseVisualStyleBackColor = true;
            // 
            // labSpare
            // 
            this.labSpare.AutoSize = true;
            this.labSpare.Location = new Point(22, 115);
            this.labSpare.Name = StringResources.StringTable.iJJv37ax8o(0);
            this.labSpare.Size = new Size(35, 12);
            this.labSpare.TabIndex = 2;
            this.labSpare.Text = StringResources.StringTable.iJJv37ax8o(286);
            // 
            // labVarB
            // 
            this.labVarB.AutoSize = true;
            this.labVarB.Location = new Point(310, 23);
            this.labVarB.Name = StringResources.StringTable.iJJv37ax8o(296);
            this.labVarB.Size = new Size(35, 12);
            this.labVarB.TabIndex = 2;
            this.labVarB.Text = StringResources.StringTable.iJJv37ax8o(312);
            // 
            // varNameA
            // 
            this.varNameA.Location = new Point(129, 20);
            this.varNameA.Name = StringResources.StringTable.iJJv37ax8o(322);
            this.varNameA.Size = new Size(155, 23);
            this.varNameA.TabIndex = 3;
            this.varNameA.VarName = "";
            this.varNameA.Load += new System.EventHandler(this.VarNameA_Load);
            // 
            // varNameB
            // 
            this.varNameB.Location = new Point(352, 18);
            this.varNameB.Name = StringResources.StringTable.iJJv37ax8o(346);
            this.varNameB.Size = new Size(155, 23);
            this.varNameB.TabIndex = 3;
            this.varNameB.VarName = "";
            this.varNameB.Load += new System.EventHandler(this.VarNameB_Load);
            // 
            // rbListToList
            // 
            this.rbListToList.AutoSize = true;
            this.rbListToList.Location = new Point(253, 90);
            this.rbListToList.Name = StringResources.StringTable.iJJv37ax8o(370);
            this.rbListToList.Size = new Size(119, 16);
            this.rbListToList.TabIndex = 8;
            this.rbListToList.TabStop = true;
            this.rbListToList.Text = StringResources.StringTable.iJJv37ax8o(406);
            this.rbListToList.UseVisualStyleBackColor = true;
            // 
            // rbListCount
            // 
            this.rbListCount.AutoSize = true;
            this.rbListCount.Location = new Point(92, 90);
            this.rbListCount.Name = StringResources.StringTable.iJJv37ax8o(428);
            this.rbListCount.Size = new Size(131, 16);
            this.rbListCount.TabIndex = 5;
            this.rbListCount.TabStop = true;
            this.rbListCount.Text = StringResources.StringTable.iJJv37ax8o(464);
            this.rbListCount.UseVisualStyleBackColor = true;
            // 
            // rbStrLength
            // 
            this.rbStrLength.AutoSize = true;
            this.rbStrLength.Location = new Point(253, 62);
            this.rbStrLength.Name = StringResources.StringTable.iJJv37ax8o(488);
            this.rbStrLength.Size = new Size(131, 16);
            this.rbStrLength.TabIndex = 5;
            this.rbStrLength.TabStop = true;
            this.rbStrLength.Text = StringResources.StringTable.iJJv37ax8o(522);
            this.rbStrLength.UseVisualStyleBackColor = true;
            // 
            // rbTableToStr
            // 
            this.rbTableToStr.AutoSize = true;
            this.rbTableToStr.Location = new Point(92, 155);
            this.rbTableToStr.Name = StringResources.StringTable.iJJv37ax8o(546);
            this.rbTableToStr.Size = new Size(131, 16);
            this.rbTableToStr.TabIndex = 14;
            this.rbTableToStr.TabStop = true;
            this.rbTableToStr.Text = StringResources.StringTable.iJJv37ax8o(580);
            this.rbTableToStr.UseVisualStyleBackColor = true;
            // 
            // rbListJoin
            // 
            this.rbListJoin.AutoSize = true;
            this.rbListJoin.Location = new Point(253, 122);
            this.rbListJoin.Name = StringResources.StringTable.iJJv37ax8o(608);
            this.rbListJoin.Size = new Size(155, 16);
            this.rbListJoin.TabIndex = 15;
            this.rbListJoin.TabStop = true;
            this.rbListJoin.Text = StringResources.StringTable.iJJv37ax8o(640);
            this.rbListJoin.UseVisualStyleBackColor = true;
            // 
            // labJoinStr
            // 
            this.labJoinStr.AutoSize = true;
            this.labJoinStr.Location = new Point(422, 124);
            this.labJoinStr.Name = StringResources.StringTable.iJJv37ax8o(668);
            this.labJoinStr.Size = new Size(53, 12);
            this.labJoinStr.TabIndex = 16;
            this.labJoinStr.Text = StringResources.StringTable.iJJv37ax8o(690);
            this.labJoinStr.Visible = false;
            // 
            // txtJoinStr
            // 
            this.txtJoinStr.Location = new Point(481, 120);
            this.txtJoinStr.Name = StringResources.StringTable.iJJv37ax8o(702);
            this.txtJoinStr.Size = new Size(60, 21);
            this.txtJoinStr.TabIndex = 17;
            this.txtJoinStr.Visible = false;
            // 
            // rbTableRowCount
            // 
            this.rbTableRowCount.AutoSize = true;
            this.rbTableRowCount.Location = new Point(251, 155);
            this.rbTableRowCount.Name = StringResources.StringTable.iJJv37ax8o(724);
            this.rbTableRowCount.Size = new Size(131, 16);
            this.rbTableRowCount.TabIndex = 18;
            this.rbTableRowCount.TabStop = true;
            this.rbTableRowCount.Text = StringResources.StringTable.iJJv37ax8o(760);
            this.rbTableRowCount.UseVisualStyleBackColor = true;
            // 
            // rbStrSplit
            // 
            this.rbStrSplit.AutoSize = true;
            this.rbStrSplit.Location = new Point(92, 123);
            this.rbStrSplit.Name = StringResources.StringTable.iJJv37ax8o(784);
            this.rbStrSplit.Size = new Size(155, 16);
            this.rbStrSplit.TabIndex = 19;
            this.rbStrSplit.TabStop = true;
            this.rbStrSplit.Text = StringResources.StringTable.iJJv37ax8o(822);
            this.rbStrSplit.UseVisualStyleBackColor = true;
            // 
            // labVarA
            // 
            this.labVarA.AutoSize = true;
            this.labVarA.Location = new Point(90, 24);
            this.labVarA.Name = StringResources.StringTable.iJJv37ax8o(850);
            this.labVarA.Size = new Size(35, 12);
            this.labVarA.TabIndex = 21;
            this.labVarA.Text = StringResources.StringTable.iJJv37ax8o(286);
            // 
            // labVarTitle
            // 
            this.labVarTitle.AutoSize = true;
            this.labVarTitle.Location = new Point(25, 23);
            this.labVarTitle.Name = StringResources.StringTable.iJJv37ax8o(866);
            this.labVarTitle.Size = new Size(53, 12);
            this.labVarTitle.TabIndex = 22;
            this.labVarTitle.Text = StringResources.StringTable.iJJv37ax8o(882);
            // 
            // labConvertTitle
            // 
            this.labConvertTitle.AutoSize = true;
            this.labConvertTitle.Location = new Point(25, 61);
            this.labConvertTitle.Name = StringResources.StringTable.iJJv37ax8o(894);
            this.labConvertTitle.Size = new Size(53, 12);
            this.labConvertTitle.TabIndex = 23;
            this.labConvertTitle.Text = StringResources.StringTable.iJJv37ax8o(910);
            // 
            // rbTableToTable
            // 
            this.rbTableToTable.AutoSize = true;
            this.rbTableToTable.Location = new Point(422, 155);
            this.rbTableToTable.Name = StringResources.StringTable.iJJv37ax8o(922);
            this.rbTableToTable.Size = new Size(143, 16);
            this.rbTableToTable.TabIndex = 20;
            this.rbTableToTable.TabStop = true;
            this.rbTableToTable.Text = StringResources.StringTable.iJJv37ax8o(962);
            this.rbTableToTable.UseVisualStyleBackColor = true;
            // 
            // rbListToStr
            // 
            this.rbListToStr.AutoSize = true;
            this.rbListToStr.Location = new Point(422, 90);
            this.rbListToStr.Name = StringResources.StringTable.iJJv37ax8o(988);
            this.rbListToStr.Size = new Size(119, 16);
            this.rbListToStr.TabIndex = 24;
            this.rbListToStr.TabStop = true;
            this.rbListToStr.Text = StringResources.StringTable.iJJv37ax8o(1026);
            this.rbListToStr.UseVisualStyleBackColor = true;
            // 
            // rbStrToTable
            // 
            this.rbStrToTable.AutoSize = true;
            this.rbStrToTable.Location = new Point(92, 187);
            this.rbStrToTable.Name = StringResources.StringTable.iJJv37ax8o(1048);
            this.rbStrToTable.Size = new Size(131, 16);
            this.rbStrToTable.TabIndex = 25;
            this.rbStrToTable.TabStop = true;
            this.rbStrToTable.Text = StringResources.StringTable.iJJv37ax8o(1088);
            this.rbStrToTable.UseVisualStyleBackColor = true;
            // 
            // ConvertActivityView
            // 
            base.Name = StringResources.StringTable.iJJv37ax8o(1116);
            base.Size = new Size(600, 270);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize) this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
