/*
 * Provides the editor for a TrimListActivity. List flags (TrimEmpty, TrimRepeat, AscList,
 * DescList, Reverse, ClearAll) sit in the split container's first panel, and the get-item options
 * (mode, position, save variable, DeleteWhenGet, ListEmptyReturnEmpty) sit in the gbGetItem group
 * box. The constructor builds the controls and routes the base view's SaveActivity delegate to
 * SaveToActivity. SetActivity must run before any save, because it stores the activity that
 * SaveToActivity writes into. CheckedChanged handlers keep the three ordering boxes exclusive and
 * show the position box only in fixed mode, and the static helpers wrap single casts and property
 * sets.
 */
namespace TrimListUI
{
    using litcore.activity;
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Editor for a TrimListActivity. SetActivity loads its flags into the controls, and
    /// SaveToActivity writes them back.
    /// </summary>
    internal class TrimListForm : litsdk.IActivityView
    {
        private System.Windows.Forms.CheckBox cbTrimEmpty;
        private System.Windows.Forms.CheckBox cbTrimRepeat;
        private System.Windows.Forms.Label lblListVar;
        private System.Windows.Forms.Label lblProcess;
        private System.Windows.Forms.RadioButton rbGetRandom;
        private System.Windows.Forms.RadioButton rbGetLast;
        private System.Windows.Forms.CheckBox cbDeleteWhenGet;
        private System.Windows.Forms.GroupBox gbGetItem;
        private System.Windows.Forms.Label lblGetMode;
        private System.Windows.Forms.RadioButton rbGetFirst;
        private System.Windows.Forms.CheckBox cbDesc;
        private System.Windows.Forms.CheckBox cbAsc;
        private litsdk.SelectVarName svnList;
        private litsdk.SelectVarName svnSave;
        private System.Windows.Forms.Label lblEmptyList;
        private System.Windows.Forms.CheckBox cbListEmptyReturnEmpty;
        private System.Windows.Forms.CheckBox cbReverse;
        /// <summary>
        /// Holds the fixed position used when rbGetFixed is selected. It stays hidden until that
        /// radio button becomes checked.
        /// </summary>
        private System.Windows.Forms.NumericUpDown nudPosNum;
        private System.Windows.Forms.RadioButton rbGetFixed;
        private System.Windows.Forms.CheckBox cbClearAll;
        private System.Windows.Forms.Label lblSaveVar;
        /// <summary>
        /// Set only by SetActivity and read by SaveToActivity, so a save before any SetActivity
        /// call would dereference null.
        /// </summary>
        private TrimListActivity activity;

        public TrimListForm()
        {
            global::Support.StaticHelpers.Initialize();
            this.InitializeComponent();
            // The list selector and the save selector are configured with different ShowVarName
            // flags.
            TrimListForm.ShowSelectVarName(this.svnList, false, true, false, false);
            // By the helper's parameter order (str, list, num, table), the list selector enables
            // only the list flag and the save selector only the str flag.
            this.svnSave.ShowVarName(true, false, false, false);
            // The base view calls this delegate to save, so edits reach the activity only through
            // SaveToActivity.
            this.SaveActivity = new Action(this.SaveToActivity);
        }

        public override void SetActivity(litsdk.Activity step)
        {
            // step must be a TrimListActivity. The as cast yields null for any other type, and the
            // next line dereferences the result.
            this.activity = step as TrimListActivity;
            // When none of the four get modes is set, fall back to taking the first item. This
            // keeps one radio button checked, so SaveToActivity always writes back exactly one
            // mode.
            if (!this.activity.GetFirst && !this.activity.GetLast && !this.activity.GetRandom && !this.activity.GetFixed)
            {
                this.activity.GetFirst = true;
            }
            TrimListForm.SetCheckBox(this.cbTrimEmpty, this.activity.TrimEmpty);
            TrimListForm.SetCheckBox(this.cbTrimRepeat, this.activity.TrimRepeat);
            // Each ordering box runs its exclusivity handler when it becomes checked, so
            // conflicting stored flags resolve by load order: reverse beats descending beats
            // ascending. With AscList and Reverse both true, only cbReverse ends up checked, and
            // the next save writes AscList as false.
            this.cbAsc.Checked = this.activity.AscList;
            TrimListForm.SetCheckBox(this.cbDesc, this.activity.DescList);
            this.cbReverse.Checked = this.activity.Reverse;
            this.svnSave.VarName = this.activity.SaveVarName;
            this.svnList.VarName = this.activity.ListVarName;
            TrimListForm.SetCheckBox(this.cbDeleteWhenGet, this.activity.DeleteWhenGet);
            TrimListForm.SetCheckBox(this.cbClearAll, this.activity.ClearAll);
            // Radio buttons in gbGetItem uncheck their siblings when one is set true. If several
            // stored flags are true, the last one assigned, in the order first, last, random,
            // fixed, is the one left checked.
            this.rbGetFirst.Checked = this.activity.GetFirst;
            this.rbGetLast.Checked = this.activity.GetLast;
            this.rbGetRandom.Checked = this.activity.GetRandom;
            // Checking rbGetFixed raises its CheckedChanged event, which shows nudPosNum. A stored
            // fixed mode therefore reopens with the position box visible.
            TrimListForm.SetRadioChecked(this.rbGetFixed, this.activity.GetFixed);
            // NumericUpDown throws ArgumentOutOfRangeException when Value falls outside
            // Minimum..Maximum, which is 2..10000 here. A stored PosNum of 0 or 1, for example,
            // would fail at this line.
            this.nudPosNum.Value = this.activity.PosNum;
            TrimListForm.SetCheckBox(this.cbListEmptyReturnEmpty, this.activity.ListEmptyReturnEmpty);
            // The name box is inherited from the base view, and SaveToActivity stores its text
            // trimmed.
            this.tbActivityName.Text = this.activity.Name;
        }

        /// <summary>
        /// Builds and positions the form's controls while layout is suspended on the form, the
        /// split container, its panels and the group box. Layout resumes at the end so it runs
        /// once. The handlers for rbGetFixed, cbAsc, cbDesc and cbReverse are attached here, so
        /// later checks made by SetActivity already fire them. Each int array passed to new decimal
        /// gives the lo, mid, hi and flags parts, so { 10000, 0, 0, 0 } is 10000 with scale 0.
        /// </summary>
        private void InitializeComponent()
        {
            this.cbTrimEmpty = new System.Windows.Forms.CheckBox();
            this.cbTrimRepeat = new System.Windows.Forms.CheckBox();
            this.lblListVar = new System.Windows.Forms.Label();
            this.lblProcess = new System.Windows.Forms.Label();
            this.lblSaveVar = new System.Windows.Forms.Label();
            this.cbDeleteWhenGet = new System.Windows.Forms.CheckBox();
            this.rbGetLast = new System.Windows.Forms.RadioButton();
            this.rbGetRandom = new System.Windows.Forms.RadioButton();
            this.rbGetFirst = new System.Windows.Forms.RadioButton();
            this.gbGetItem = new System.Windows.Forms.GroupBox();
            this.nudPosNum = new System.Windows.Forms.NumericUpDown();
            this.svnSave = new litsdk.SelectVarName();
            this.lblEmptyList = new System.Windows.Forms.Label();
            this.lblGetMode = new System.Windows.Forms.Label();
            this.rbGetFixed = new System.Windows.Forms.RadioButton();
            this.cbListEmptyReturnEmpty = new System.Windows.Forms.CheckBox();
            this.cbAsc = new System.Windows.Forms.CheckBox();
            this.cbDesc = new System.Windows.Forms.CheckBox();
            this.svnList = new litsdk.SelectVarName();
            this.cbReverse = new System.Windows.Forms.CheckBox();
            this.cbClearAll = new System.Windows.Forms.CheckBox();
            TrimListForm.BeginInitOf(this.scActivityUI);
            ((System.Windows.Forms.Control)TrimListForm.GetSplitPanel1(this.scActivityUI)).SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.gbGetItem.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudPosNum).BeginInit();
            this.SuspendLayout();
            this.scActivityUI.Panel1.Controls.Add(this.cbClearAll);
            TrimListForm.AddControl(this.scActivityUI.Panel1.Controls, this.cbReverse);
            TrimListForm.AddControl(this.scActivityUI.Panel1.Controls, this.svnList);
            this.scActivityUI.Panel1.Controls.Add(this.gbGetItem);
            ((System.Windows.Forms.Control.ControlCollection)TrimListForm.GetControls(this.scActivityUI.Panel1)).Add(this.lblProcess);
            this.scActivityUI.Panel1.Controls.Add(this.lblListVar);
            this.scActivityUI.Panel1.Controls.Add(this.cbDesc);
            TrimListForm.AddControl(this.scActivityUI.Panel1.Controls, this.cbAsc);
            this.scActivityUI.Panel1.Controls.Add(this.cbTrimRepeat);
            ((System.Windows.Forms.Control.ControlCollection)TrimListForm.GetControls(this.scActivityUI.Panel1)).Add(this.cbTrimEmpty);
            this.cbTrimEmpty.AutoSize = true;
            TrimListForm.SetLocation(this.cbTrimEmpty, new System.Drawing.Point(87, 54));
            this.cbTrimEmpty.Name = (string)TrimListForm.LookupString(5108);
            this.cbTrimEmpty.Size = new System.Drawing.Size(108, 16);
            TrimListForm.SetTabIndex(this.cbTrimEmpty, 0);
            this.cbTrimEmpty.Text = (string)TrimListForm.LookupString(5134);
            this.cbTrimEmpty.UseVisualStyleBackColor = true;
            this.cbTrimRepeat.AutoSize = true;
            TrimListForm.SetLocation(this.cbTrimRepeat, new System.Drawing.Point(201, 54));
            this.cbTrimRepeat.Name = (string)TrimListForm.LookupString(5152);
            this.cbTrimRepeat.Size = new System.Drawing.Size(96, 16);
            this.cbTrimRepeat.TabIndex = 0;
            TrimListForm.SetText(this.cbTrimRepeat, TrimListForm.LookupString(5180));
            this.cbTrimRepeat.UseVisualStyleBackColor = true;
            this.lblListVar.AutoSize = true;
            TrimListForm.SetLocation(this.lblListVar, new System.Drawing.Point(21, 15));
            this.lblListVar.Name = (string)TrimListForm.LookupString(296);
            TrimListForm.SetSize(this.lblListVar, new System.Drawing.Size(53, 12));
            this.lblListVar.TabIndex = 2;
            this.lblListVar.Text = (string)TrimListForm.LookupString(5196);
            TrimListForm.SetAutoSize(this.lblProcess, true);
            TrimListForm.SetLocation(this.lblProcess, new System.Drawing.Point(21, 54));
            TrimListForm.SetControlName(this.lblProcess, (string)TrimListForm.LookupString(850));
            TrimListForm.SetSize(this.lblProcess, new System.Drawing.Size(53, 12));
            this.lblProcess.TabIndex = 2;
            this.lblProcess.Text = (string)TrimListForm.LookupString(5208);
            this.lblSaveVar.AutoSize = true;
            TrimListForm.SetLocation(this.lblSaveVar, new System.Drawing.Point(27, 32));
            this.lblSaveVar.Name = (string)TrimListForm.LookupString(894);
            this.lblSaveVar.Size = new System.Drawing.Size(65, 12);
            this.lblSaveVar.TabIndex = 2;
            TrimListForm.SetText(this.lblSaveVar, (string)TrimListForm.LookupString(5220));
            this.cbDeleteWhenGet.AutoSize = true;
            this.cbDeleteWhenGet.Location = new System.Drawing.Point(281, 30);
            TrimListForm.SetControlName(this.cbDeleteWhenGet, TrimListForm.LookupString(5234));
            TrimListForm.SetSize(this.cbDeleteWhenGet, new System.Drawing.Size(168, 16));
            TrimListForm.SetTabIndex(this.cbDeleteWhenGet, 0);
            this.cbDeleteWhenGet.Text = (string)TrimListForm.LookupString(5268);
            this.cbDeleteWhenGet.UseVisualStyleBackColor = true;
            this.rbGetLast.AutoSize = true;
            this.rbGetLast.Location = new System.Drawing.Point(169, 67);
            TrimListForm.SetControlName(this.rbGetLast, (string)TrimListForm.LookupString(5296));
            this.rbGetLast.Size = new System.Drawing.Size(71, 16);
            this.rbGetLast.TabIndex = 3;
            this.rbGetLast.TabStop = true;
            this.rbGetLast.Text = (string)TrimListForm.LookupString(5312);
            this.rbGetLast.UseVisualStyleBackColor = true;
            this.rbGetRandom.AutoSize = true;
            this.rbGetRandom.Location = new System.Drawing.Point(245, 66);
            this.rbGetRandom.Name = (string)TrimListForm.LookupString(5324);
            TrimListForm.SetSize(this.rbGetRandom, new System.Drawing.Size(71, 16));
            this.rbGetRandom.TabIndex = 3;
            this.rbGetRandom.TabStop = true;
            this.rbGetRandom.Text = (string)TrimListForm.LookupString(5344);
            this.rbGetRandom.UseVisualStyleBackColor = true;
            TrimListForm.SetAutoSize(this.rbGetFirst, true);
            this.rbGetFirst.Location = new System.Drawing.Point(107, 67);
            TrimListForm.SetControlName(this.rbGetFirst, TrimListForm.LookupString(5356));
            TrimListForm.SetSize(this.rbGetFirst, new System.Drawing.Size(59, 16));
            this.rbGetFirst.TabIndex = 3;
            this.rbGetFirst.TabStop = true;
            this.rbGetFirst.Text = (string)TrimListForm.LookupString(5374);
            TrimListForm.SetUseVisualStyleBackColor(this.rbGetFirst, true);
            this.gbGetItem.Controls.Add(this.nudPosNum);
            this.gbGetItem.Controls.Add(this.svnSave);
            this.gbGetItem.Controls.Add(this.lblEmptyList);
            this.gbGetItem.Controls.Add(this.lblGetMode);
            this.gbGetItem.Controls.Add(this.lblSaveVar);
            TrimListForm.AddControl(this.gbGetItem.Controls, this.rbGetFixed);
            ((System.Windows.Forms.Control.ControlCollection)TrimListForm.GetControls(this.gbGetItem)).Add(this.rbGetRandom);
            this.gbGetItem.Controls.Add(this.cbListEmptyReturnEmpty);
            TrimListForm.AddControl(this.gbGetItem.Controls, this.cbDeleteWhenGet);
            TrimListForm.AddControl(TrimListForm.GetControls(this.gbGetItem), this.rbGetLast);
            this.gbGetItem.Controls.Add(this.rbGetFirst);
            this.gbGetItem.Location = new System.Drawing.Point(21, 91);
            TrimListForm.SetControlName(this.gbGetItem, (string)TrimListForm.LookupString(5384));
            this.gbGetItem.Size = new System.Drawing.Size(550, 134);
            this.gbGetItem.TabIndex = 4;
            this.gbGetItem.TabStop = false;
            TrimListForm.SetText(this.gbGetItem, TrimListForm.LookupString(5406));
            TrimListForm.SetLocation(this.nudPosNum, new System.Drawing.Point(401, 65));
            this.nudPosNum.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudPosNum.Minimum = new decimal(new int[] { 2, 0, 0, 0 });
            this.nudPosNum.Name = (string)TrimListForm.LookupString(5418);
            this.nudPosNum.Size = new System.Drawing.Size(56, 21);
            this.nudPosNum.TabIndex = 5;
            TrimListForm.SetNumericValue(this.nudPosNum, new decimal(new int[] { 2, 0, 0, 0 }));
            this.nudPosNum.Visible = false;
            this.svnSave.Location = new System.Drawing.Point(107, 28);
            this.svnSave.Name = (string)TrimListForm.LookupString(3950);
            TrimListForm.SetSize(this.svnSave, new System.Drawing.Size(168, 23));
            this.svnSave.TabIndex = 4;
            this.svnSave.VarName = "";
            this.lblEmptyList.AutoSize = true;
            this.lblEmptyList.Location = new System.Drawing.Point(39, 103);
            this.lblEmptyList.Name = (string)TrimListForm.LookupString(1608);
            this.lblEmptyList.Size = new System.Drawing.Size(53, 12);
            this.lblEmptyList.TabIndex = 2;
            TrimListForm.SetText(this.lblEmptyList, TrimListForm.LookupString(5440));
            this.lblGetMode.AutoSize = true;
            this.lblGetMode.Location = new System.Drawing.Point(39, 68);
            this.lblGetMode.Name = (string)TrimListForm.LookupString(866);
            TrimListForm.SetSize(this.lblGetMode, new System.Drawing.Size(53, 12));
            this.lblGetMode.TabIndex = 2;
            this.lblGetMode.Text = (string)TrimListForm.LookupString(5440);
            TrimListForm.SetAutoSize(this.rbGetFixed, true);
            TrimListForm.SetLocation(this.rbGetFixed, new System.Drawing.Point(324, 67));
            this.rbGetFixed.Name = (string)TrimListForm.LookupString(5452);
            this.rbGetFixed.Size = new System.Drawing.Size(71, 16);
            this.rbGetFixed.TabIndex = 3;
            TrimListForm.SetTabStop(this.rbGetFixed, true);
            TrimListForm.SetText(this.rbGetFixed, TrimListForm.LookupString(5470));
            this.rbGetFixed.UseVisualStyleBackColor = true;
            this.rbGetFixed.CheckedChanged += new EventHandler(this.rbGetFixed_CheckedChanged);
            TrimListForm.SetAutoSize(this.cbListEmptyReturnEmpty, true);
            this.cbListEmptyReturnEmpty.Location = new System.Drawing.Point(107, 100);
            this.cbListEmptyReturnEmpty.Name = (string)TrimListForm.LookupString(5482);
            this.cbListEmptyReturnEmpty.Size = new System.Drawing.Size(348, 16);
            this.cbListEmptyReturnEmpty.TabIndex = 0;
            TrimListForm.SetText(this.cbListEmptyReturnEmpty, (string)TrimListForm.LookupString(5530));
            this.cbListEmptyReturnEmpty.UseVisualStyleBackColor = true;
            this.cbAsc.AutoSize = true;
            TrimListForm.SetLocation(this.cbAsc, new System.Drawing.Point(310, 54));
            this.cbAsc.Name = (string)TrimListForm.LookupString(5588);
            TrimListForm.SetSize(this.cbAsc, new System.Drawing.Size(72, 16));
            this.cbAsc.TabIndex = 0;
            TrimListForm.SetText(this.cbAsc, (string)TrimListForm.LookupString(5610));
            this.cbAsc.UseVisualStyleBackColor = true;
            this.cbAsc.CheckedChanged += new EventHandler(this.cbAsc_CheckedChanged);
            this.cbDesc.AutoSize = true;
            TrimListForm.SetLocation(this.cbDesc, new System.Drawing.Point(393, 54));
            this.cbDesc.Name = (string)TrimListForm.LookupString(5622);
            this.cbDesc.Size = new System.Drawing.Size(72, 16);
            TrimListForm.SetTabIndex(this.cbDesc, 0);
            this.cbDesc.Text = (string)TrimListForm.LookupString(5646);
            this.cbDesc.UseVisualStyleBackColor = true;
            this.cbDesc.CheckedChanged += new EventHandler(this.cbDesc_CheckedChanged);
            TrimListForm.SetLocation(this.svnList, new System.Drawing.Point(87, 13));
            TrimListForm.SetControlName(this.svnList, (string)TrimListForm.LookupString(5658));
            TrimListForm.SetSize(this.svnList, new System.Drawing.Size(210, 23));
            this.svnList.TabIndex = 5;
            this.svnList.VarName = "";
            TrimListForm.SetAutoSize(this.cbReverse, true);
            TrimListForm.SetLocation(this.cbReverse, new System.Drawing.Point(475, 54));
            this.cbReverse.Name = (string)TrimListForm.LookupString(2748);
            TrimListForm.SetSize(this.cbReverse, new System.Drawing.Size(72, 16));
            TrimListForm.SetTabIndex(this.cbReverse, 6);
            this.cbReverse.Text = (string)TrimListForm.LookupString(5688);
            this.cbReverse.UseVisualStyleBackColor = true;
            TrimListForm.AddCheckedChanged(this.cbReverse, new EventHandler(this.cbReverse_CheckedChanged));
            TrimListForm.SetAutoSize(this.cbClearAll, true);
            this.cbClearAll.Location = new System.Drawing.Point(310, 18);
            TrimListForm.SetControlName(this.cbClearAll, (string)TrimListForm.LookupString(5700));
            this.cbClearAll.Size = new System.Drawing.Size(96, 16);
            this.cbClearAll.TabIndex = 7;
            this.cbClearAll.Text = (string)TrimListForm.LookupString(5724);
            this.cbClearAll.UseVisualStyleBackColor = true;
            this.Name = (string)TrimListForm.LookupString(5740);
            TrimListForm.ResumeLayoutOf(TrimListForm.GetSplitPanel1(this.scActivityUI), false);
            ((System.Windows.Forms.Control)TrimListForm.GetSplitPanel1(this.scActivityUI)).PerformLayout();
            TrimListForm.ResumeLayoutOf(this.scActivityUI.Panel2, false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.scActivityUI).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.gbGetItem.ResumeLayout(false);
            this.gbGetItem.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this.nudPosNum).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Ascending, descending and reverse are mutually exclusive. Checking one clears the other
        /// two. Unchecking a box changes nothing else, so all three may end up cleared.
        /// </summary>
        private void cbAsc_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbAsc.Checked)
            {
                // Clearing the other boxes raises their CheckedChanged handlers. Those handlers
                // act only when their own box becomes checked, so the changes don't bounce back
                // and forth.
                this.cbDesc.Checked = (this.cbReverse.Checked = false);
            }
        }

        /// <summary>
        /// Same exclusivity rule from the descending box. The inner assignment clears cbReverse,
        /// and its value, false, is then passed on to clear cbAsc.
        /// </summary>
        private void cbDesc_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbDesc.Checked)
            {
                TrimListForm.SetCheckBox(this.cbAsc, this.cbReverse.Checked = false);
            }
        }

        /// <summary>
        /// Same exclusivity rule as cbAsc_CheckedChanged, seen from the reverse box. Both other
        /// boxes get the same false value.
        /// </summary>
        private void cbReverse_CheckedChanged(object sender, EventArgs e)
        {
            if (this.cbReverse.Checked)
            {
                this.cbDesc.Checked = (this.cbAsc.Checked = false);
            }
        }

        /// <summary>
        /// The position box is shown only while fixed-position mode is selected. Its value is still
        /// saved in the other modes.
        /// </summary>
        private void rbGetFixed_CheckedChanged(object sender, EventArgs e)
        {
            TrimListForm.SetVisible(this.nudPosNum, this.rbGetFixed.Checked);
        }

        /// <summary>
        /// Copies every control back into the activity, and is invoked through SaveActivity. The
        /// four Get flags come from radio buttons in one group box, so at most one of them is true.
        /// </summary>
        private void SaveToActivity()
        {
            this.activity.TrimEmpty = TrimListForm.IsChecked(this.cbTrimEmpty);
            this.activity.TrimRepeat = this.cbTrimRepeat.Checked;
            this.activity.AscList = this.cbAsc.Checked;
            this.activity.DescList = this.cbDesc.Checked;
            this.activity.ClearAll = this.cbClearAll.Checked;
            this.activity.SaveVarName = (string)TrimListForm.GetVarName(this.svnSave);
            this.activity.ListVarName = this.svnList.VarName;
            this.activity.DeleteWhenGet = this.cbDeleteWhenGet.Checked;
            this.activity.GetFirst = this.rbGetFirst.Checked;
            this.activity.GetLast = this.rbGetLast.Checked;
            this.activity.GetRandom = TrimListForm.IsRadioChecked(this.rbGetRandom);
            this.activity.GetFixed = TrimListForm.IsRadioChecked(this.rbGetFixed);
            this.activity.Reverse = this.cbReverse.Checked;
            // The cast drops no digits. The control's range is 2..10000, and DecimalPlaces is left
            // at its default of 0.
            this.activity.PosNum = (int)this.nudPosNum.Value;
            // Surrounding whitespace is dropped before storing, so "  Step 1 " is saved as "Step
            // 1".
            this.activity.Name = this.tbActivityName.Text.Trim();
            this.activity.ListEmptyReturnEmpty = this.cbListEmptyReturnEmpty.Checked;
        }

        /// <summary>
        /// The static helpers below take object and cast it to the expected control type. Passing
        /// any other type throws InvalidCastException at run time rather than failing to compile.
        /// </summary>
        internal static void ShowSelectVarName(object selector, bool str, bool list, bool num, bool table)
        {
            ((litsdk.SelectVarName)selector).ShowVarName(str, list, num, table);
        }

        /// <summary>
        /// Setting Checked raises CheckedChanged when the value changes, so using this on cbAsc,
        /// cbDesc or cbReverse also runs the exclusivity handlers.
        /// </summary>
        internal static void SetCheckBox(object control, bool value)
        {
            ((System.Windows.Forms.CheckBox)control).Checked = value;
        }

        /// <summary>
        /// Setting true on rbGetFixed raises its CheckedChanged handler, which is how SetActivity
        /// makes nudPosNum visible.
        /// </summary>
        internal static void SetRadioChecked(object control, bool value)
        {
            ((System.Windows.Forms.RadioButton)control).Checked = value;
        }

        internal static void BeginInitOf(object component)
        {
            ((System.ComponentModel.ISupportInitialize)component).BeginInit();
        }

        /// <summary>
        /// Returns Panel1 typed as object, and callers cast it back to Control before calling
        /// layout methods on it.
        /// </summary>
        internal static object GetSplitPanel1(object container)
        {
            return ((System.Windows.Forms.SplitContainer)container).Panel1;
        }

        internal static void AddControl(object controls, object control)
        {
            ((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
        }

        /// <summary>
        /// Returns the ControlCollection as object. Callers either cast it back or pass it on to
        /// AddControl, which casts it itself.
        /// </summary>
        internal static object GetControls(object control)
        {
            return ((System.Windows.Forms.Control)control).Controls;
        }

        internal static void SetLocation(object control, System.Drawing.Point location)
        {
            ((System.Windows.Forms.Control)control).Location = location;
        }

        /// <summary>
        /// Returns the StringTable entry for the index as object. Every caller here passes the
        /// result on as a name or text, either cast to string first or cast inside SetText and
        /// SetControlName.
        /// </summary>
        internal static object LookupString(int index)
        {
            return global::StringResources.StringTable.iJJv37ax8o(index);
        }

        internal static void SetTabIndex(object control, int tabIndex)
        {
            ((System.Windows.Forms.Control)control).TabIndex = tabIndex;
        }

        /// <summary>
        /// The text is cast to string, so a non-string object throws InvalidCastException, while
        /// null passes through the cast.
        /// </summary>
        internal static void SetText(object control, object text)
        {
            ((System.Windows.Forms.Control)control).Text = (string)text;
        }

        internal static void SetSize(object control, System.Drawing.Size size)
        {
            ((System.Windows.Forms.Control)control).Size = size;
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).AutoSize = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((System.Windows.Forms.Control)control).Name = (string)name;
        }

        /// <summary>
        /// Cast to ButtonBase, so the helper accepts both the check boxes and the radio buttons on
        /// this form.
        /// </summary>
        internal static void SetUseVisualStyleBackColor(object control, bool value)
        {
            ((System.Windows.Forms.ButtonBase)control).UseVisualStyleBackColor = value;
        }

        internal static void SetNumericValue(object control, decimal value)
        {
            ((System.Windows.Forms.NumericUpDown)control).Value = value;
        }

        /// <summary>
        /// The cast limits this helper to RadioButton, even though TabStop exists on every Control.
        /// </summary>
        internal static void SetTabStop(object control, bool value)
        {
            ((System.Windows.Forms.RadioButton)control).TabStop = value;
        }

        /// <summary>
        /// The handler must be an EventHandler and the control a CheckBox, or the cast throws
        /// before anything is subscribed.
        /// </summary>
        internal static void AddCheckedChanged(object control, object handler)
        {
            ((System.Windows.Forms.CheckBox)control).CheckedChanged += (EventHandler)handler;
        }

        /// <summary>
        /// With false, pending layout is not forced, so InitializeComponent follows with explicit
        /// PerformLayout calls on the panels and the group box.
        /// </summary>
        internal static void ResumeLayoutOf(object control, bool performLayout)
        {
            ((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
        }

        /// <summary>
        /// Drives nudPosNum's visibility from rbGetFixed_CheckedChanged, which passes the radio
        /// button's Checked state.
        /// </summary>
        internal static void SetVisible(object control, bool value)
        {
            ((System.Windows.Forms.Control)control).Visible = value;
        }

        internal static bool IsChecked(object control)
        {
            return ((System.Windows.Forms.CheckBox)control).Checked;
        }

        internal static object GetVarName(object selector)
        {
            return ((litsdk.SelectVarName)selector).VarName;
        }

        internal static bool IsRadioChecked(object control)
        {
            // Reads RadioButton.Checked; SaveToActivity uses it for the random and fixed flags,
            // while the first and last flags are read directly.
            return ((System.Windows.Forms.RadioButton)control).Checked;
        }
    }
}
