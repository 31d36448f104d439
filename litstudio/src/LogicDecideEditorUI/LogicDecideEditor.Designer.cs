using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace LogicDecideEditorUI
{
	partial class LogicDecideEditor
	{
		#region Designer generated code
		
		private void InitializeComponent()
		{
			this.rbStringIsNullOrEmpty = new System.Windows.Forms.RadioButton();
            this.rbStringIsNullOrWhiteSpace = new System.Windows.Forms.RadioButton();
            this.lblHint = new System.Windows.Forms.Label();
            this.svnValueB = new litsdk.SelectVarName();
            this.svnValueA = new litsdk.SelectVarName();
            this.rbEqIntNumber = new System.Windows.Forms.RadioButton();
            this.rbStringMatch = new System.Windows.Forms.RadioButton();
            this.rbStringStartWith = new System.Windows.Forms.RadioButton();
            this.rbLessIntNumber = new System.Windows.Forms.RadioButton();
            this.rbStringEqual = new System.Windows.Forms.RadioButton();
            this.lblValueB = new System.Windows.Forms.Label();
            this.lblValueA = new System.Windows.Forms.Label();
            this.rbStringContain = new System.Windows.Forms.RadioButton();
            this.lblVariables = new System.Windows.Forms.Label();
            this.lblLogicType = new System.Windows.Forms.Label();
            this.rbLessDoubleNumber = new System.Windows.Forms.RadioButton();
            this.rbEqDoubleNumber = new System.Windows.Forms.RadioButton();
            this.rbDateInRange = new System.Windows.Forms.RadioButton();
            this.rbMoreIntNumber = new System.Windows.Forms.RadioButton();
            this.rbStringLengthInRange = new System.Windows.Forms.RadioButton();
            this.rbNumberInRange = new System.Windows.Forms.RadioButton();
            this.lblReverse = new System.Windows.Forms.Label();
            this.cbReverse = new System.Windows.Forms.CheckBox();
            this.rbZeroValue = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.rbZeroValue);
            this.scActivityUI.Panel1.Controls.Add(this.rbNumberInRange);
            this.scActivityUI.Panel1.Controls.Add(this.lblReverse);
            this.scActivityUI.Panel1.Controls.Add(this.cbReverse);
            this.scActivityUI.Panel1.Controls.Add(this.rbStringLengthInRange);
            this.scActivityUI.Panel1.Controls.Add(this.rbDateInRange);
            this.scActivityUI.Panel1.Controls.Add(this.lblVariables);
            this.scActivityUI.Panel1.Controls.Add(this.lblLogicType);
            this.scActivityUI.Panel1.Controls.Add(this.rbLessDoubleNumber);
            this.scActivityUI.Panel1.Controls.Add(this.rbEqDoubleNumber);
            this.scActivityUI.Panel1.Controls.Add(this.rbMoreIntNumber);
            this.scActivityUI.Panel1.Controls.Add(this.rbStringContain);
            this.scActivityUI.Panel1.Controls.Add(this.lblValueB);
            this.scActivityUI.Panel1.Controls.Add(this.lblValueA);
            this.scActivityUI.Panel1.Controls.Add(this.rbStringEqual);
            this.scActivityUI.Panel1.Controls.Add(this.rbStringMatch);
            this.scActivityUI.Panel1.Controls.Add(this.rbEqIntNumber);
            this.scActivityUI.Panel1.Controls.Add(this.rbLessIntNumber);
            this.scActivityUI.Panel1.Controls.Add(this.rbStringStartWith);
            this.scActivityUI.Panel1.Controls.Add(this.rbStringIsNullOrWhiteSpace);
            this.scActivityUI.Panel1.Controls.Add(this.rbStringIsNullOrEmpty);
            this.scActivityUI.Panel1.Controls.Add(this.svnValueB);
            this.scActivityUI.Panel1.Controls.Add(this.svnValueA);
            // 
            // rbStringIsNullOrEmpty
            // 
            this.rbStringIsNullOrEmpty.AutoSize = true;
            this.rbStringIsNullOrEmpty.Location = new System.Drawing.Point(87, 54);
            this.rbStringIsNullOrEmpty.Name = "rbStringIsNullOrEmpty";
            this.rbStringIsNullOrEmpty.Size = new System.Drawing.Size(107, 16);
            this.rbStringIsNullOrEmpty.TabIndex = 0;
            this.rbStringIsNullOrEmpty.Text = "StringIsNullOrEmpty";
            this.rbStringIsNullOrEmpty.UseVisualStyleBackColor = true;
            // 
            // rbStringIsNullOrWhiteSpace
            // 
            this.rbStringIsNullOrWhiteSpace.AutoSize = true;
            this.rbStringIsNullOrWhiteSpace.Location = new System.Drawing.Point(87, 84);
            this.rbStringIsNullOrWhiteSpace.Name = "rbStringIsNullOrWhiteSpace";
            this.rbStringIsNullOrWhiteSpace.Size = new System.Drawing.Size(107, 16);
            this.rbStringIsNullOrWhiteSpace.TabIndex = 0;
            this.rbStringIsNullOrWhiteSpace.Text = "StringIsNullOrWhiteSpace";
            this.rbStringIsNullOrWhiteSpace.UseVisualStyleBackColor = true;
            // 
            // lblHint
            // 
            this.lblHint.AutoSize = true;
            this.lblHint.Location = new System.Drawing.Point(22, 71);
            this.lblHint.Name = "lblHint";
            this.lblHint.Size = new System.Drawing.Size(59, 12);
            this.lblHint.TabIndex = 1;
            this.lblHint.Text = "*Character";
            // 
            // svnValueB
            // 
            this.svnValueB.Location = new System.Drawing.Point(372, 16);
            this.svnValueB.Name = "svnValueB";
            this.svnValueB.Size = new System.Drawing.Size(145, 21);
            this.svnValueB.TabIndex = 6;
            this.svnValueB.VarName = "";
            // 
            // svnValueA
            // 
            this.svnValueA.Location = new System.Drawing.Point(127, 16);
            this.svnValueA.Name = "svnValueA";
            this.svnValueA.Size = new System.Drawing.Size(145, 21);
            this.svnValueA.TabIndex = 5;
            this.svnValueA.VarName = "";
            // 
            // rbEqIntNumber
            // 
            this.rbEqIntNumber.AutoSize = true;
            this.rbEqIntNumber.Location = new System.Drawing.Point(240, 53);
            this.rbEqIntNumber.Name = "rbEqIntNumber";
            this.rbEqIntNumber.Size = new System.Drawing.Size(107, 16);
            this.rbEqIntNumber.TabIndex = 8;
            this.rbEqIntNumber.Text = "EqIntNumber";
            this.rbEqIntNumber.UseVisualStyleBackColor = true;
            // 
            // rbStringMatch
            // 
            this.rbStringMatch.AutoSize = true;
            this.rbStringMatch.Location = new System.Drawing.Point(399, 51);
            this.rbStringMatch.Name = "rbStringMatch";
            this.rbStringMatch.Size = new System.Drawing.Size(113, 16);
            this.rbStringMatch.TabIndex = 10;
            this.rbStringMatch.Text = "StringMatch";
            this.rbStringMatch.UseVisualStyleBackColor = true;
            // 
            // rbStringStartWith
            // 
            this.rbStringStartWith.AutoSize = true;
            this.rbStringStartWith.Location = new System.Drawing.Point(240, 84);
            this.rbStringStartWith.Name = "rbStringStartWith";
            this.rbStringStartWith.Size = new System.Drawing.Size(107, 16);
            this.rbStringStartWith.TabIndex = 0;
            this.rbStringStartWith.Text = "StringStartWith";
            this.rbStringStartWith.UseVisualStyleBackColor = true;
            // 
            // rbLessIntNumber
            // 
            this.rbLessIntNumber.AutoSize = true;
            this.rbLessIntNumber.Location = new System.Drawing.Point(87, 114);
            this.rbLessIntNumber.Name = "rbLessIntNumber";
            this.rbLessIntNumber.Size = new System.Drawing.Size(119, 16);
            this.rbLessIntNumber.TabIndex = 0;
            this.rbLessIntNumber.Text = "LessIntNumber";
            this.rbLessIntNumber.UseVisualStyleBackColor = true;
            // 
            // rbStringEqual
            // 
            this.rbStringEqual.AutoSize = true;
            this.rbStringEqual.Location = new System.Drawing.Point(87, 174);
            this.rbStringEqual.Name = "rbStringEqual";
            this.rbStringEqual.Size = new System.Drawing.Size(107, 16);
            this.rbStringEqual.TabIndex = 11;
            this.rbStringEqual.Text = "StringEqual";
            this.rbStringEqual.UseVisualStyleBackColor = true;
            // 
            // lblValueB
            // 
            this.lblValueB.AutoSize = true;
            this.lblValueB.Location = new System.Drawing.Point(330, 21);
            this.lblValueB.Name = "lblValueB";
            this.lblValueB.Size = new System.Drawing.Size(35, 12);
            this.lblValueB.TabIndex = 13;
            this.lblValueB.Text = "Stack";
            // 
            // lblValueA
            // 
            this.lblValueA.AutoSize = true;
            this.lblValueA.Location = new System.Drawing.Point(85, 21);
            this.lblValueA.Name = "lblValueA";
            this.lblValueA.Size = new System.Drawing.Size(35, 12);
            this.lblValueA.TabIndex = 13;
            this.lblValueA.Text = "Stack";
            // 
            // rbStringContain
            // 
            this.rbStringContain.AutoSize = true;
            this.rbStringContain.Location = new System.Drawing.Point(399, 84);
            this.rbStringContain.Name = "rbStringContain";
            this.rbStringContain.Size = new System.Drawing.Size(107, 16);
            this.rbStringContain.TabIndex = 14;
            this.rbStringContain.Text = "StringContain";
            this.rbStringContain.UseVisualStyleBackColor = true;
            // 
            // lblVariables
            // 
            this.lblVariables.AutoSize = true;
            this.lblVariables.Location = new System.Drawing.Point(21, 22);
            this.lblVariables.Name = "lblVariables";
            this.lblVariables.Size = new System.Drawing.Size(53, 12);
            this.lblVariables.TabIndex = 18;
            this.lblVariables.Text = "UIElement";
            // 
            // lblLogicType
            // 
            this.lblLogicType.AutoSize = true;
            this.lblLogicType.Location = new System.Drawing.Point(19, 55);
            this.lblLogicType.Name = "lblLogicType";
            this.lblLogicType.Size = new System.Drawing.Size(53, 12);
            this.lblLogicType.TabIndex = 17;
            this.lblLogicType.Text = "UIElement";
            // 
            // rbLessDoubleNumber
            // 
            this.rbLessDoubleNumber.AutoSize = true;
            this.rbLessDoubleNumber.Location = new System.Drawing.Point(399, 114);
            this.rbLessDoubleNumber.Name = "rbLessDoubleNumber";
            this.rbLessDoubleNumber.Size = new System.Drawing.Size(107, 16);
            this.rbLessDoubleNumber.TabIndex = 16;
            this.rbLessDoubleNumber.TabStop = true;
            this.rbLessDoubleNumber.Text = "LessDoubleNumber";
            this.rbLessDoubleNumber.UseVisualStyleBackColor = true;
            // 
            // rbEqDoubleNumber
            // 
            this.rbEqDoubleNumber.AutoSize = true;
            this.rbEqDoubleNumber.Location = new System.Drawing.Point(399, 174);
            this.rbEqDoubleNumber.Name = "rbEqDoubleNumber";
            this.rbEqDoubleNumber.Size = new System.Drawing.Size(107, 16);
            this.rbEqDoubleNumber.TabIndex = 16;
            this.rbEqDoubleNumber.TabStop = true;
            this.rbEqDoubleNumber.Text = "EqDoubleNumber";
            this.rbEqDoubleNumber.UseVisualStyleBackColor = true;
            // 
            // rbDateInRange
            // 
            this.rbDateInRange.AutoSize = true;
            this.rbDateInRange.Location = new System.Drawing.Point(240, 114);
            this.rbDateInRange.Name = "rbDateInRange";
            this.rbDateInRange.Size = new System.Drawing.Size(131, 16);
            this.rbDateInRange.TabIndex = 19;
            this.rbDateInRange.TabStop = true;
            this.rbDateInRange.Text = "StringIsNullOrEmpty";
            this.rbDateInRange.UseVisualStyleBackColor = true;
            // 
            // rbMoreIntNumber
            // 
            this.rbMoreIntNumber.AutoSize = true;
            this.rbMoreIntNumber.Location = new System.Drawing.Point(399, 144);
            this.rbMoreIntNumber.Name = "rbMoreIntNumber";
            this.rbMoreIntNumber.Size = new System.Drawing.Size(143, 16);
            this.rbMoreIntNumber.TabIndex = 15;
            this.rbMoreIntNumber.TabStop = true;
            this.rbMoreIntNumber.Text = "unchecked";
            this.rbMoreIntNumber.UseVisualStyleBackColor = true;
            // 
            // rbStringLengthInRange
            // 
            this.rbStringLengthInRange.AutoSize = true;
            this.rbStringLengthInRange.Location = new System.Drawing.Point(87, 144);
            this.rbStringLengthInRange.Name = "rbStringLengthInRange";
            this.rbStringLengthInRange.Size = new System.Drawing.Size(131, 16);
            this.rbStringLengthInRange.TabIndex = 20;
            this.rbStringLengthInRange.TabStop = true;
            this.rbStringLengthInRange.Text = "StringIsNullOrEmpty";
            this.rbStringLengthInRange.UseVisualStyleBackColor = true;
            // 
            // rbNumberInRange
            // 
            this.rbNumberInRange.AutoSize = true;
            this.rbNumberInRange.Location = new System.Drawing.Point(240, 144);
            this.rbNumberInRange.Name = "rbNumberInRange";
            this.rbNumberInRange.Size = new System.Drawing.Size(143, 16);
            this.rbNumberInRange.TabIndex = 24;
            this.rbNumberInRange.TabStop = true;
            this.rbNumberInRange.Text = "NumberInRange";
            this.rbNumberInRange.UseVisualStyleBackColor = true;
            // 
            // lblReverse
            // 
            this.lblReverse.AutoSize = true;
            this.lblReverse.Location = new System.Drawing.Point(21, 210);
            this.lblReverse.Name = "lblReverse";
            this.lblReverse.Size = new System.Drawing.Size(53, 12);
            this.lblReverse.TabIndex = 23;
            this.lblReverse.Text = "UIElement";
            // 
            // cbReverse
            // 
            this.cbReverse.AutoSize = true;
            this.cbReverse.Location = new System.Drawing.Point(87, 209);
            this.cbReverse.Name = "cbReverse";
            this.cbReverse.Size = new System.Drawing.Size(72, 16);
            this.cbReverse.TabIndex = 22;
            this.cbReverse.Text = "checkBox1";
            this.cbReverse.UseVisualStyleBackColor = true;
            // 
            // rbZeroValue
            // 
            this.rbZeroValue.AutoSize = true;
            this.rbZeroValue.Location = new System.Drawing.Point(240, 174);
            this.rbZeroValue.Name = "rbZeroValue";
            this.rbZeroValue.Size = new System.Drawing.Size(131, 16);
            this.rbZeroValue.TabIndex = 25;
            this.rbZeroValue.Text = "StringIsNullOrEmpty";
            this.rbZeroValue.UseVisualStyleBackColor = true;
            // 
            // LogicDecideEditor
            // 
            this.Name = "LogicDecideEditor";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);
		}
		private System.Windows.Forms.RadioButton rbStringIsNullOrEmpty;
		private System.Windows.Forms.RadioButton rbStringIsNullOrWhiteSpace;
		private System.Windows.Forms.Label lblHint;
		private litsdk.SelectVarName svnValueB;
		private litsdk.SelectVarName svnValueA;
		private System.Windows.Forms.RadioButton rbEqIntNumber;
		private System.Windows.Forms.RadioButton rbStringMatch;
		private System.Windows.Forms.RadioButton rbStringStartWith;
		private System.Windows.Forms.RadioButton rbLessIntNumber;
		private System.Windows.Forms.RadioButton rbStringEqual;
		private System.Windows.Forms.Label lblValueB;
		private System.Windows.Forms.Label lblValueA;
		private System.Windows.Forms.RadioButton rbStringContain;
		private System.Windows.Forms.Label lblVariables;
		private System.Windows.Forms.Label lblLogicType;
		private System.Windows.Forms.RadioButton rbLessDoubleNumber;
		private System.Windows.Forms.RadioButton rbEqDoubleNumber;
		private System.Windows.Forms.RadioButton rbDateInRange;
		private System.Windows.Forms.RadioButton rbMoreIntNumber;
		private System.Windows.Forms.RadioButton rbStringLengthInRange;
		private System.Windows.Forms.RadioButton rbNumberInRange;
		private System.Windows.Forms.Label lblReverse;
		private System.Windows.Forms.CheckBox cbReverse;
		private System.Windows.Forms.RadioButton rbZeroValue;
		#endregion
	}
}
