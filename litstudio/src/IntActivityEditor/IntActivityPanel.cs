/*
 * Edits an integer-operation activity in a form panel. SetActivity copies an IntActivity's name,
 * three variable names, operation kind and numeric operand into pickers, six radio buttons and a
 * spin box, and SaveToActivity copies them back onto the same object. The constructor builds the
 * controls, configures the three variable pickers identically, and hands SaveToActivity to the
 * inherited SaveActivity member so the host can trigger the write-back. The activity field is the
 * shared state, so SetActivity must run before SaveToActivity, which dereferences it. The
 * operation kind round-trips through one radio button per IntType value, and the operand is
 * limited to 1 through 1,000,000,000.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using litcore.activity;
using litcore.type;
using litsdk;

using IntActivity = litcore.activity.IntActivity;

namespace IntActivityEditor
{
    /// <summary>
    /// Relies on the inherited tbActivityName text box and scActivityUI split container, which this
    /// class fills with controls but does not create.
    /// </summary>
    internal class IntActivityPanel : IActivityView
    {
        private SelectVarName svSaveVar;
        private Label lblSaveVar;
        private SelectVarName svSetVar;
        private Label lblSetVar;
        /// <summary>
        /// The activity being edited. SetActivity stores it and SaveToActivity writes into it in
        /// place, so edits land on the caller's object, not on a copy.
        /// </summary>
        private IntActivity activity;
        private Label lblIntVar;
        private Label lblIntType;
        private Label lblSetValue;
        /// <summary>
        /// All six radio buttons share Panel1 as their parent, so WinForms keeps at most one of
        /// them checked. That exclusivity lets the load and save paths map them one-to-one to
        /// IntType values.
        /// </summary>
        private RadioButton rbDivide;
        private RadioButton rbReset;
        private SelectVarName svIntVar;
        private RadioButton rbSet;
        private RadioButton rbMultiply;
        private RadioButton rbAdd;
        private RadioButton rbMinus;
        /// <summary>
        /// Operand spin box. Its range of 1 to 1,000,000,000, set in InitializeComponents, limits
        /// both loading and saving.
        /// </summary>
        private NumericUpDown nudSetValue;


        public IntActivityPanel()
        {
            // The controls must exist before the three pickers are configured on the following
            // lines.
            InitializeComponents();
                        svIntVar.ShowVarName(false, false, true, false);
                        svSaveVar.ShowVarName(false, false, true, false);
                        svSetVar.ShowVarName(false, false, true, false);
            // Assigns a method group to the inherited SaveActivity member. Invoking it runs
            // SaveToActivity against whichever activity the last SetActivity call stored.
            SaveActivity = SaveToActivity;
        }

        public override void SetActivity(Activity step)
        {
            // Precondition: step must be an IntActivity. Otherwise the as-cast yields null and the
            // next line throws a NullReferenceException.
            activity = step as IntActivity;
            tbActivityName.Text = activity.Name;
            // These three names are the same ones SaveToActivity reads back from the pickers.
            svIntVar.VarName = activity.IntVarName;
            svSaveVar.VarName = activity.SaveVarMame;
            svSetVar.VarName = activity.SetVarName;
            
            // Checking one button unchecks the others in the group, so no explicit clearing is
            // needed. If IntType matches none of the six values, no button changes and the earlier
            // selection stays, and a later save writes that button's type back.
            if (activity.IntType == IntType.Add)       rbAdd.Checked = true;
            else if (activity.IntType == IntType.Minus)     rbMinus.Checked = true;
            else if (activity.IntType == IntType.Set)       rbSet.Checked = true;
            else if (activity.IntType == IntType.Mutiply)  rbMultiply.Checked = true;
            else if (activity.IntType == IntType.Divide)    rbDivide.Checked = true;
            else if (activity.IntType == IntType.Reset)      rbReset.Checked = true;
            // NumericUpDown.Value throws ArgumentOutOfRangeException outside Minimum..Maximum. For
            // example, a stored SetValue of 5 loads, while 0 or any negative value throws here.
            nudSetValue.Value =     activity.SetValue;
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// Creates the controls, adds them to the split container's first panel, then sets each
        /// one's position, size, tab order and text. Layout and initialization stay suspended until
        /// the end so the property changes do not trigger intermediate layout passes.
        /// </summary>
        private void InitializeComponents()
        {
            this.lblIntVar = new System.Windows.Forms.Label();
            this.lblIntType = new System.Windows.Forms.Label();
            this.lblSetValue = new System.Windows.Forms.Label();
            this.rbDivide = new System.Windows.Forms.RadioButton();
            this.rbReset = new System.Windows.Forms.RadioButton();
            this.nudSetValue = new System.Windows.Forms.NumericUpDown();
            this.svIntVar = new litsdk.SelectVarName();
            this.rbMinus = new System.Windows.Forms.RadioButton();
            this.rbAdd = new System.Windows.Forms.RadioButton();
            this.rbMultiply = new System.Windows.Forms.RadioButton();
            this.rbSet = new System.Windows.Forms.RadioButton();
            this.lblSaveVar = new System.Windows.Forms.Label();
            this.svSaveVar = new litsdk.SelectVarName();
            this.svSetVar = new litsdk.SelectVarName();
            this.lblSetVar = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            // Each SuspendLayout here is paired with a ResumeLayout at the end of the method. Each
            // BeginInit is paired with an EndInit, which delays range checks on nudSetValue until
            // Minimum, Maximum and Value are all assigned.
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSetValue)).BeginInit();
            this.SuspendLayout();
            // The controls are added to Panel1 before their properties are set. This is safe only
            // because layout is suspended above.
            this.scActivityUI.Panel1.Controls.Add(this.rbReset);
            this.scActivityUI.Panel1.Controls.Add(this.rbDivide);
            this.scActivityUI.Panel1.Controls.Add(this.rbMultiply);
            this.scActivityUI.Panel1.Controls.Add(this.rbSet);
            this.scActivityUI.Panel1.Controls.Add(this.rbAdd);
            this.scActivityUI.Panel1.Controls.Add(this.rbMinus);
            this.scActivityUI.Panel1.Controls.Add(this.svSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.lblSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.svSetVar);
            this.scActivityUI.Panel1.Controls.Add(this.lblSetVar);
            this.scActivityUI.Panel1.Controls.Add(this.lblIntVar);
            this.scActivityUI.Panel1.Controls.Add(this.lblIntType);
            this.scActivityUI.Panel1.Controls.Add(this.lblSetValue);
            this.scActivityUI.Panel1.Controls.Add(svIntVar);
            this.scActivityUI.Panel1.Controls.Add(nudSetValue);
            // 
            // lblIntVar
            // 
            this.lblIntVar.AutoSize = true;
            this.lblIntVar.Location = new System.Drawing.Point(62, 108);
            this.lblIntVar.Name = "checkDelayLabel";
            this.lblIntVar.Size = new System.Drawing.Size(41, 12);
            this.lblIntVar.TabIndex = 0;
            this.lblIntVar.Text = "값변수";
            // 
            // rbAdd
            // 
            this.rbAdd.AutoSize = true;
            // The radio buttons form two rows. rbDivide (121,27), rbMinus (234,27) and rbReset
            // (332,29) are on top, and rbAdd (121,60), rbMultiply (234,60) and rbSet (332,60) are
            // below.
            this.rbAdd.Location = new System.Drawing.Point(121, 60);
            this.rbAdd.Name = "timeoutCheckBox";
            this.rbAdd.Size = new System.Drawing.Size(95, 16);
            this.rbAdd.TabIndex = 5;
            this.rbAdd.TabStop = true;
            this.rbAdd.Text = "값 더하기(+)";
            this.rbAdd.UseVisualStyleBackColor = true;
            // 
            // lblIntType
            // 
            this.lblIntType.AutoSize = true;
            this.lblIntType.Location = new System.Drawing.Point(50, 29);
            this.lblIntType.Name = "setWaitDelayUsingLabel";
            this.lblIntType.Size = new System.Drawing.Size(53, 12);
            this.lblIntType.TabIndex = 0;
            this.lblIntType.Text = "연산방식";
            // 
            // lblSetValue
            // 
            this.lblSetValue.AutoSize = true;
            this.lblSetValue.Location = new System.Drawing.Point(51, 145);
            this.lblSetValue.Name = "saveVarLabel";
            this.lblSetValue.Size = new System.Drawing.Size(53, 12);
            this.lblSetValue.TabIndex = 0;
            this.lblSetValue.Text = "저장변수";
            // 
            // rbDivide
            // 
            this.rbDivide.AutoSize = true;
            this.rbDivide.Location = new System.Drawing.Point(121, 27);
            this.rbDivide.Name = "checkBox";
            this.rbDivide.Size = new System.Drawing.Size(47, 16);
            this.rbDivide.TabIndex = 2;
            this.rbDivide.Text = "나누기(/)";
            this.rbDivide.UseVisualStyleBackColor = true;
            // 
            // rbReset
            // 
            this.rbReset.AutoSize = true;
            this.rbReset.Location = new System.Drawing.Point(332, 29);
            this.rbReset.Name = "hookNextCheckBox";
            this.rbReset.Size = new System.Drawing.Size(47, 16);
            this.rbReset.TabIndex = 2;
            this.rbReset.Text = "초기화";
            this.rbReset.UseVisualStyleBackColor = true;
            // 
            // svIntVar
            // 
            this.svIntVar.Location = new System.Drawing.Point(118, 103);
            this.svIntVar.Name = "delayVarControl";
            this.svIntVar.Size = new System.Drawing.Size(163, 23);
            this.svIntVar.TabIndex = 4;
            // The pickers start with an empty name until SetActivity supplies the activity's
            // stored names.
            this.svIntVar.VarName = "";
            // 
            // rbSet
            // 
            this.rbSet.AutoSize = true;
            this.rbSet.Location = new System.Drawing.Point(332, 60);
            this.rbSet.Name = "checkDelayCheckBox";
            this.rbSet.Size = new System.Drawing.Size(83, 16);
            this.rbSet.TabIndex = 5;
            this.rbSet.TabStop = true;
            this.rbSet.Text = "값을설정(=)";
            this.rbSet.UseVisualStyleBackColor = true;
            // 
            // rbMultiply
            // 
            this.rbMultiply.AutoSize = true;
            this.rbMultiply.Location = new System.Drawing.Point(234, 60);
            this.rbMultiply.Name = "timeoutCheckBox";
            this.rbMultiply.Size = new System.Drawing.Size(83, 16);
            this.rbMultiply.TabIndex = 5;
            this.rbMultiply.TabStop = true;
            this.rbMultiply.Text = "곱하기(*)";
            this.rbMultiply.UseVisualStyleBackColor = true;
            // 
            // rbMinus
            // 
            this.rbMinus.AutoSize = true;
            this.rbMinus.Location = new System.Drawing.Point(234, 27);
            this.rbMinus.Name = "checkDelayCheckBox";
            this.rbMinus.Size = new System.Drawing.Size(47, 16);
            this.rbMinus.TabIndex = 5;
            this.rbMinus.TabStop = true;
            this.rbMinus.Text = "뺄셈(-)";
            this.rbMinus.UseVisualStyleBackColor = true;
            // 
            // nudSetValue
            // 
            this.nudSetValue.Location = new System.Drawing.Point(118, 140);
            // The decimal(int[]) constructor takes the low, middle and high 32-bit words and a
            // flags word. Here it gives 1,000,000,000 with scale 0, which stays below int.MaxValue
            // (2,147,483,647), so the int cast in SaveToActivity cannot overflow.
            this.nudSetValue.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudSetValue.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSetValue.Name = "checkDelayTimeMillis";
            this.nudSetValue.Size = new System.Drawing.Size(129, 21);
            this.nudSetValue.TabIndex = 3;
            // The initial value of 1 equals Minimum, so the spin box holds a valid value even
            // before SetActivity runs.
            this.nudSetValue.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblSaveVar
            // 
            this.lblSaveVar.AutoSize = true;
            this.lblSaveVar.Location = new System.Drawing.Point(38, 182);
            this.lblSaveVar.Name = "resultVarLabel";
            this.lblSaveVar.Size = new System.Drawing.Size(65, 12);
            this.lblSaveVar.TabIndex = 0;
            this.lblSaveVar.Text = "결과저장변수";
            // 
            // svSaveVar
            // 
            this.svSaveVar.Location = new System.Drawing.Point(118, 177);
            this.svSaveVar.Name = "resultVarControl";
            this.svSaveVar.Size = new System.Drawing.Size(163, 23);
            this.svSaveVar.TabIndex = 4;
            this.svSaveVar.VarName = "";
            // 
            // svSetVar
            // 
            this.svSetVar.Location = new System.Drawing.Point(325, 140);
            this.svSetVar.Name = "setVarControl";
            this.svSetVar.Size = new System.Drawing.Size(146, 23);
            this.svSetVar.TabIndex = 6;
            this.svSetVar.VarName = "";
            // 
            // lblSetVar
            // 
            this.lblSetVar.AutoSize = true;
            this.lblSetVar.Location = new System.Drawing.Point(268, 145);
            this.lblSetVar.Name = "setVarLabel";
            this.lblSetVar.Size = new System.Drawing.Size(53, 12);
            this.lblSetVar.TabIndex = 0;
            this.lblSetVar.Text = "설정변수";
            // 
            // IntActivityPanel
            // 
            this.Name = "IntActivityPanel";
            // ResumeLayout(false) skips the pending layout, and the following PerformLayout then
            // lays out each panel once.
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSetValue)).EndInit();
            // Resumes layout of the panel itself last, after its child containers are settled.
            this.ResumeLayout(false);
        }
        #endregion

        #region Activity
        /// <summary>
        /// Writes the controls' current state back onto the activity from SetActivity. It throws if
        /// SetActivity has not been called, because activity is still null.
        /// </summary>
        private void SaveToActivity()
        {
            activity.SetVarName = svSetVar.VarName;
            activity.Name = tbActivityName.Text;
            activity.IntVarName = svIntVar.VarName;
            activity.SaveVarMame = svSaveVar.VarName;
            // The chain picks the first checked button. Because the group allows only one, the
            // order matters only when none is checked, in which case IntType keeps its previous
            // value.
            if (rbAdd.Checked)     activity.IntType = IntType .Add;
            else if (rbMinus.Checked)     activity.IntType = IntType .Minus;
            else if (rbSet.Checked)     activity.IntType = IntType .Set;
            else if (rbMultiply.Checked)     activity.IntType = IntType .Mutiply;
            else if (rbDivide.Checked)     activity.IntType = IntType .Divide;
            else if (rbReset.Checked)     activity.IntType = IntType.Reset;
            
            // DecimalPlaces is left at its default of 0, so the value is whole and the cast
            // truncates nothing. For example, 250 is saved as the int 250.
            activity.SetValue = (int)nudSetValue.Value;
        }
        #endregion
    }
}
