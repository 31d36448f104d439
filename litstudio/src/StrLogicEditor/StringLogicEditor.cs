/*
 * Edits a string-condition step in a WinForms panel. SetActivity copies the step's condition type,
 * pattern, variable name and step name into nine radio buttons, a text box and a variable picker.
 * SaveStrLogicActivity, wired to the base SaveActivity hook, writes them back into the same held
 * object. So SetActivity must run before any save. Checking either regex option shows the pattern
 * box, and checking anything else hides it.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using litsdk;
using litcore.type;
using litcore.activity;
namespace StrLogicEditor
{
	/// <summary>
	/// Edits a StrLogicActivity: the condition, the pattern, the variable and the step name.
	/// </summary>
	class StringLogicEditor : IActivityView
	{
		/// <summary>
		/// The step being edited, assigned only by SetActivity; saves change this object in place,
		/// so the caller sees edits through its own reference.
		/// </summary>
		private StrLogicActivity activity;
		private System.ComponentModel.IContainer components;
		private SelectVarName selectVarName;
		private Label lblVarName;
		private RadioButton rbEndWith;
		private RadioButton rbMatchUntil;
		private RadioButton rbMatchWhile;
		private Label lblType;
		private RadioButton rbNotEndWith;
		private TextBox tbRegexPattern;
		private RadioButton rbRegex;
		private RadioButton rbNotStartWith;
		private RadioButton rbNotRegexMatch;
		private RadioButton rbDigitLength;
		private RadioButton rbStartWith;
		
		public StringLogicEditor()
		{
			Support.StaticHelpers.Initialize();
			
			InitializeComponent();
			
			// Must run after InitializeComponent, which creates selectVarName.
			this.selectVarName.ShowVarName(true, false, false, false);
			// The base editor calls SaveActivity to write the panel back into the step.
			this.SaveActivity = SaveStrLogicActivity;
		}
		
		public override void SetActivity(litsdk.Activity newActivity)
		{
			// The cast yields null for any other activity type, and the switch would then throw.
			this.activity = newActivity as StrLogicActivity;
			// A StrType with no matching case leaves every radio button unchecked, and saving then
			// keeps the stored value.
			switch (this.activity.StrType)
			{
			case StrType.MatchWhile:
				this.rbMatchWhile.Checked = true;
				break;
			case StrType.MatchUntil:
				this.rbMatchUntil.Checked = true;
				break;
			case StrType.EndWith:
				this.rbEndWith.Checked = true;
				break;
			case StrType.NotEndWith:
				this.rbNotEndWith.Checked = true;
				break;
			case StrType.NotRegexMatch:
				this.rbNotRegexMatch.Checked = true;
				break;
			case StrType.NotStartWith:
				this.rbNotStartWith.Checked = true;
				break;
			case StrType.StartWith:
				this.rbStartWith.Checked = true;
				break;
			case StrType.DigitLength:
				this.rbDigitLength.Checked = true;
				break;
			// Checking rbRegex or rbNotRegexMatch here raises RegexRadio_CheckedChanged, which
			// shows the pattern box; a button already checked from an earlier load raises no
			// event.
			case StrType.Regex:
				this.rbRegex.Checked = true;
				break;
			}
			this.tbRegexPattern.Text = this.activity.RegexPattern;
			tbActivityName.Text = this.activity.Name;
			this.selectVarName.VarName = this.activity.VarName;
		}
		
		/// <summary>
		/// Wired to both regex buttons; since all radios share Panel1, moving from Regex to
		/// StartWith unchecks rbRegex, this fires, both flags are false and the box hides.
		/// </summary>
		private void RegexRadio_CheckedChanged(object sender, EventArgs e)
		{
			// The pattern box is shown for both Regex and NotRegexMatch.
			tbRegexPattern.Visible = rbRegex.Checked || rbNotRegexMatch.Checked;
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		/// <summary>
		/// Builds the controls inside the base's scActivityUI.Panel1 with layout suspended until
		/// the end; control names and texts come from StringResources.StringTable lookups, and the
		/// pattern box starts hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.selectVarName = new litsdk.SelectVarName();
			this.lblVarName = new System.Windows.Forms.Label();
			this.lblType = new System.Windows.Forms.Label();
			this.rbMatchWhile = new System.Windows.Forms.RadioButton();
			this.rbMatchUntil = new System.Windows.Forms.RadioButton();
			this.rbEndWith = new System.Windows.Forms.RadioButton();
			this.rbNotEndWith = new System.Windows.Forms.RadioButton();
			this.rbNotRegexMatch = new System.Windows.Forms.RadioButton();
			this.rbNotStartWith = new System.Windows.Forms.RadioButton();
			this.tbRegexPattern = new System.Windows.Forms.TextBox();
			this.rbRegex = new System.Windows.Forms.RadioButton();
			this.rbStartWith = new System.Windows.Forms.RadioButton();
			this.rbDigitLength = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
			this.scActivityUI.Panel1.SuspendLayout();
			this.scActivityUI.Panel2.SuspendLayout();
			this.scActivityUI.SuspendLayout();
			this.SuspendLayout();
			// 
			// scActivityUI.Panel1
			// 
			this.scActivityUI.Panel1.Controls.Add(this.tbRegexPattern);
			this.scActivityUI.Panel1.Controls.Add(this.rbRegex);
			this.scActivityUI.Panel1.Controls.Add(this.rbNotStartWith);
			this.scActivityUI.Panel1.Controls.Add(this.rbDigitLength);
			this.scActivityUI.Panel1.Controls.Add(this.rbStartWith);
			this.scActivityUI.Panel1.Controls.Add(this.rbNotRegexMatch);
			this.scActivityUI.Panel1.Controls.Add(this.rbNotEndWith);
			this.scActivityUI.Panel1.Controls.Add(this.rbEndWith);
			this.scActivityUI.Panel1.Controls.Add(this.rbMatchUntil);
			this.scActivityUI.Panel1.Controls.Add(this.rbMatchWhile);
			this.scActivityUI.Panel1.Controls.Add(this.lblType);
			this.scActivityUI.Panel1.Controls.Add(this.lblVarName);
			this.scActivityUI.Panel1.Controls.Add(this.selectVarName);
			// 
			// selectVarName
			// 
			this.selectVarName.Location = new System.Drawing.Point(94, 188);
			this.selectVarName.Name = StringResources.StringTable.GetString(27142);
			this.selectVarName.Size = new System.Drawing.Size(162, 23);
			this.selectVarName.TabIndex = 0;
			this.selectVarName.VarName = "";
			// 
			// lblVarName
			// 
			this.lblVarName.AutoSize = true;
			this.lblVarName.Location = new System.Drawing.Point(34, 193);
			this.lblVarName.Name = StringResources.StringTable.GetString(296);
			this.lblVarName.Size = new System.Drawing.Size(53, 12);
			this.lblVarName.TabIndex = 1;
			this.lblVarName.Text = StringResources.StringTable.GetString(26868);
			// 
			// lblType
			// 
			this.lblType.AutoSize = true;
			this.lblType.Location = new System.Drawing.Point(34, 23);
			this.lblType.Name = StringResources.StringTable.GetString(894);
			this.lblType.Size = new System.Drawing.Size(53, 12);
			this.lblType.TabIndex = 1;
			this.lblType.Text = StringResources.StringTable.GetString(6194);
			// 
			// rbMatchWhile
			// 
			this.rbMatchWhile.AutoSize = true;
			this.rbMatchWhile.Location = new System.Drawing.Point(103, 21);
			this.rbMatchWhile.Name = StringResources.StringTable.GetString(3060);
			this.rbMatchWhile.Size = new System.Drawing.Size(47, 16);
			this.rbMatchWhile.TabIndex = 2;
			this.rbMatchWhile.TabStop = true;
			this.rbMatchWhile.Text = StringResources.StringTable.GetString(27164);
			this.rbMatchWhile.UseVisualStyleBackColor = true;
			// 
			// rbMatchUntil
			// 
			this.rbMatchUntil.AutoSize = true;
			this.rbMatchUntil.Location = new System.Drawing.Point(160, 21);
			this.rbMatchUntil.Name = StringResources.StringTable.GetString(27172);
			this.rbMatchUntil.Size = new System.Drawing.Size(59, 16);
			this.rbMatchUntil.TabIndex = 2;
			this.rbMatchUntil.TabStop = true;
			this.rbMatchUntil.Text = StringResources.StringTable.GetString(1802);
			this.rbMatchUntil.UseVisualStyleBackColor = true;
			// 
			// rbEndWith
			// 
			this.rbEndWith.AutoSize = true;
			this.rbEndWith.Location = new System.Drawing.Point(225, 21);
			this.rbEndWith.Name = StringResources.StringTable.GetString(27190);
			this.rbEndWith.Size = new System.Drawing.Size(47, 16);
			this.rbEndWith.TabIndex = 2;
			this.rbEndWith.TabStop = true;
			this.rbEndWith.Text = StringResources.StringTable.GetString(1830);
			this.rbEndWith.UseVisualStyleBackColor = true;
			// 
			// rbNotEndWith
			// 
			this.rbNotEndWith.AutoSize = true;
			this.rbNotEndWith.Location = new System.Drawing.Point(278, 21);
			this.rbNotEndWith.Name = StringResources.StringTable.GetString(27208);
			this.rbNotEndWith.Size = new System.Drawing.Size(47, 16);
			this.rbNotEndWith.TabIndex = 2;
			this.rbNotEndWith.TabStop = true;
			this.rbNotEndWith.Text = StringResources.StringTable.GetString(27232);
			this.rbNotEndWith.UseVisualStyleBackColor = true;
			// 
			// rbNotRegexMatch
			// 
			this.rbNotRegexMatch.AutoSize = true;
			this.rbNotRegexMatch.Location = new System.Drawing.Point(331, 21);
			this.rbNotRegexMatch.Name = StringResources.StringTable.GetString(27240);
			this.rbNotRegexMatch.Size = new System.Drawing.Size(47, 16);
			this.rbNotRegexMatch.TabIndex = 2;
			this.rbNotRegexMatch.TabStop = true;
			this.rbNotRegexMatch.Text = StringResources.StringTable.GetString(27260);
			this.rbNotRegexMatch.CheckedChanged += new System.EventHandler(this.RegexRadio_CheckedChanged);
			this.rbNotRegexMatch.UseVisualStyleBackColor = true;
			// 
			// rbNotStartWith
			// 
			this.rbNotStartWith.AutoSize = true;
			this.rbNotStartWith.Location = new System.Drawing.Point(103, 67);
			this.rbNotStartWith.Name = StringResources.StringTable.GetString(27268);
			this.rbNotStartWith.Size = new System.Drawing.Size(47, 16);
			this.rbNotStartWith.TabIndex = 2;
			this.rbNotStartWith.TabStop = true;
			this.rbNotStartWith.Text = StringResources.StringTable.GetString(27290);
			this.rbNotStartWith.UseVisualStyleBackColor = true;
			// 
			// tbRegexPattern
			// 
			this.tbRegexPattern.Location = new System.Drawing.Point(192, 111);
			this.tbRegexPattern.Name = StringResources.StringTable.GetString(27298);
			this.tbRegexPattern.Size = new System.Drawing.Size(151, 21);
			this.tbRegexPattern.TabIndex = 3;
			this.tbRegexPattern.Visible = false;
			// 
			// rbRegex
			// 
			this.rbRegex.AutoSize = true;
			this.rbRegex.Location = new System.Drawing.Point(103, 113);
			this.rbRegex.Name = StringResources.StringTable.GetString(27330);
			this.rbRegex.Size = new System.Drawing.Size(83, 16);
			this.rbRegex.TabIndex = 2;
			this.rbRegex.TabStop = true;
			this.rbRegex.Text = StringResources.StringTable.GetString(5794);
			this.rbRegex.UseVisualStyleBackColor = true;
			this.rbRegex.CheckedChanged += new System.EventHandler(this.RegexRadio_CheckedChanged);
			// 
			// rbStartWith
			// 
			this.rbStartWith.AutoSize = true;
			this.rbStartWith.Location = new System.Drawing.Point(160, 67);
			this.rbStartWith.Name = StringResources.StringTable.GetString(27348);
			this.rbStartWith.Size = new System.Drawing.Size(47, 16);
			this.rbStartWith.TabIndex = 2;
			this.rbStartWith.TabStop = true;
			this.rbStartWith.Text = StringResources.StringTable.GetString(1700);
			this.rbStartWith.UseVisualStyleBackColor = true;
			// 
			// rbDigitLength
			// 
			this.rbDigitLength.AutoSize = true;
			this.rbDigitLength.Location = new System.Drawing.Point(225, 67);
			this.rbDigitLength.Name = StringResources.StringTable.GetString(27362);
			this.rbDigitLength.Size = new System.Drawing.Size(59, 16);
			this.rbDigitLength.TabIndex = 2;
			this.rbDigitLength.TabStop = true;
			this.rbDigitLength.Text = StringResources.StringTable.GetString(27374);
			this.rbDigitLength.UseVisualStyleBackColor = true;
			// 
			// StringLogicEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = StringResources.StringTable.GetString(27386);
			this.scActivityUI.Panel1.ResumeLayout(false);
			this.scActivityUI.Panel1.PerformLayout();
			this.scActivityUI.Panel2.ResumeLayout(false);
			this.scActivityUI.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
			this.scActivityUI.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		
		/// <summary>
		/// Runs through the base SaveActivity hook and returns nothing; it overwrites the held
		/// activity's fields directly.
		/// </summary>
		private void SaveStrLogicActivity()
		{
			// The radio buttons share one container, so at most one is checked; if none is,
			// StrType keeps its previous value.
			if (this.rbMatchWhile.Checked)
			{
				this.activity.StrType = StrType.MatchWhile;
			}
			else if (this.rbMatchUntil.Checked)
			{
				this.activity.StrType = StrType.MatchUntil;
			}
			else if (this.rbEndWith.Checked)
			{
				this.activity.StrType = StrType.EndWith;
			}
			else if (this.rbNotEndWith.Checked)
			{
				this.activity.StrType = StrType.NotEndWith;
			}
			else if (this.rbNotRegexMatch.Checked)
			{
				this.activity.StrType = StrType.NotRegexMatch;
			}
			else if (this.rbNotStartWith.Checked)
			{
				this.activity.StrType = StrType.NotStartWith;
			}
			else if (this.rbStartWith.Checked)
			{
				this.activity.StrType = StrType.StartWith;
			}
			else if (this.rbDigitLength.Checked)
			{
				this.activity.StrType = StrType.DigitLength;
			}
			else if (this.rbRegex.Checked)
			{
				this.activity.StrType = StrType.Regex;
			}
			// The pattern is written back whatever condition is chosen, so a hidden, stale pattern
			// is kept rather than cleared.
			this.activity.RegexPattern = this.tbRegexPattern.Text;
			this.activity.VarName = this.selectVarName.VarName;
			this.activity.Name = tbActivityName.Text;
		}
	}
}
