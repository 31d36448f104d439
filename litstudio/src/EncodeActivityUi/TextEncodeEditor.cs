/*
 * Edits one text-encoding step in a WinForms panel: radio buttons pick the conversion kind, and
 * two variable selectors pick the source text and the variable that receives the result.
 * SetActivity copies a stored activity into the controls and keeps it in Act. The SaveActivity
 * delegate set in the constructor copies the controls back into that same object. Each of the
 * twelve code types maps to one button on load and back to the same value on save, so loading and
 * then saving with no user change keeps the code type.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using litsdk;
using litcore.activity;

namespace EncodeActivityUi
{
	/// <summary>
	/// Edits the activity passed to SetActivity in place rather than a copy, since the cast keeps
	/// the same reference.
	/// </summary>
	internal class TextEncodeEditor : IActivityView
	{
		/// <summary>
		/// The save delegate captures the controls themselves, so it reads their state when it is
		/// invoked, not at construction.
		/// </summary>
		public TextEncodeEditor()
		{
			Support.StaticHelpers.Initialize();
			InitializeComponent();
			SaveActivity = () =>
			{
				// TurnToUTF8N is the fallback when no radio button is checked, so an unset panel
				// saves as the GBK-to-UTF-8 conversion, the same value that loading maps back to
				// rbGbkToUtf8.
				litcore.type.Encodetype codeType = litcore.type.Encodetype.TurnToUTF8N;
				// Checks run in a fixed order and the first checked button wins; radio buttons
				// sharing one panel leave at most one checked, so the order only matters if that
				// grouping changes.
				if (rbShiftJis.Checked)
					codeType = litcore.type.Encodetype.SjisEnc;
				else if (rbGb2312.Checked)
					codeType = litcore.type.Encodetype.GB2312Enc;
				else if (rbUtf16Be.Checked)
					codeType = litcore.type.Encodetype.BigEndianUTF16;
				else if (rbUtf16Le.Checked)
					codeType = litcore.type.Encodetype.LittleEndianUTF16;
				else if (rbBigToLittleUtf16.Checked)
					codeType = litcore.type.Encodetype.TurnToUTF16be;
				else if (rbLittleToBigUtf16.Checked)
					codeType = litcore.type.Encodetype.TurnToUTF16le;
				else if (rbGbkToUtf8.Checked)
					codeType = litcore.type.Encodetype.TurnToUTF8N;
				else if (rbOther.Checked)
					codeType = litcore.type.Encodetype.LitEncode;
				else if (rbAutoDetect.Checked)
					codeType = litcore.type.Encodetype.AutoDetect;
				else if (rbXUtf8.Checked)
					codeType = litcore.type.Encodetype.UTF8Enc;
				else if (rbUtf8NoBom.Checked)
					codeType = litcore.type.Encodetype.UTF8;
				else if (rbUtf8Bom.Checked)
					codeType = litcore.type.Encodetype.UTF8BOM;

				// The combo box text is saved whatever button is checked, so a stale encoding name
				// persists even when the list is hidden.
				Act.CodeType = codeType;
				Act.Encoding = cbEncoding.Text;
				Act.StrVarName = svnTextVar.VarName;
				Act.SaveVarName = svnSaveVar.VarName;
				// Trim drops outer whitespace, so a typed name "  Step 1 " is stored as "Step 1",
				// and SetActivity later shows the trimmed form.
				Act.Name = tbActivityName.Text.Trim();
			};

			// Both selectors get the same flags, true only for the parameter named str; one call
			// goes through the static helper and the other calls ShowVarName directly, to the same
			// effect.
			ShowSelectVarName(svnTextVar, true, false, false, false);
			svnSaveVar.ShowVarName(true, false, false, false);
		}
		/// <summary>
		/// Fills the controls from the activity, the reverse of SaveActivity, and must run before
		/// that delegate is invoked.
		/// </summary>
		public override void SetActivity(litsdk.Activity activity)
		{
			// Assumes the step is a TextEncodeActivity; any other type leaves Act null and the
			// next line throws.
			Act = activity as TextEncodeActivity;
			// Checking rbOther or rbAutoDetect in this chain raises its CheckedChanged handler,
			// which makes the encoding list visible to match the loaded code type.
			litcore.type.Encodetype codeType = Act.CodeType;
			// A code type with no matching branch leaves every button as it was, and saving then
			// writes TurnToUTF8N.
			if (codeType == litcore.type.Encodetype.TurnToUTF8N)
				rbGbkToUtf8.Checked = true;
			else if (codeType == litcore.type.Encodetype.LitEncode)
				rbOther.Checked = true;
			else
			{
				// SetRadioChecked and a direct Checked assignment do the same thing, so mixing the
				// two in this chain does not change the result.
				if (codeType == litcore.type.Encodetype.SjisEnc)
					SetRadioChecked(rbShiftJis, true);
				else if (codeType == litcore.type.Encodetype.GB2312Enc)
					SetRadioChecked(rbGb2312, true);
				else if (codeType == litcore.type.Encodetype.BigEndianUTF16)
					SetRadioChecked(rbUtf16Be, true);
				else if (codeType == litcore.type.Encodetype.LittleEndianUTF16)
					SetRadioChecked(rbUtf16Le, true);
				else if (codeType == litcore.type.Encodetype.TurnToUTF16be)
					SetRadioChecked(rbBigToLittleUtf16, true);
				else if (codeType == litcore.type.Encodetype.TurnToUTF16le)
					SetRadioChecked(rbLittleToBigUtf16, true);
				else if (codeType == litcore.type.Encodetype.AutoDetect)
					rbAutoDetect.Checked = true;
				else if (codeType == litcore.type.Encodetype.UTF8)
					rbUtf8NoBom.Checked = true;
				else if (codeType == litcore.type.Encodetype.UTF8Enc)
					rbXUtf8.Checked = true;
				else if (codeType == litcore.type.Encodetype.UTF8BOM)
					rbUtf8Bom.Checked = true;
			}
			// The combo box is a DropDownList, so a stored name outside its four items sets Text
			// to no selection rather than showing the name.
			cbEncoding.Text = Act.Encoding;
			svnTextVar.VarName = Act.StrVarName;
			svnSaveVar.VarName = Act.SaveVarName;
			tbActivityName.Text = Act.Name;
		}

		/// <summary>
		/// The encoding list and its label are shared with rbAutoDetect; each handler sets the
		/// label text only when its own button becomes checked.
		/// </summary>
		private void rbOther_CheckedChanged(object sender, EventArgs e)
		{
			// Visibility follows Checked both ways, so switching from rbOther to any button but
			// rbAutoDetect hides the list and its label.
			cbEncoding.Visible = rbOther.Checked;
			lblEncoding.Visible = rbOther.Checked;
			if (rbOther.Checked)
				lblEncoding.Text = StringResources.StringTable.GetString(25944);
		}

		private void rbAutoDetect_CheckedChanged(object sender, EventArgs e)
		{
			// Unchecking either shared owner hides the list; with both handlers raised on a
			// switch, the newly checked button's handler decides the final visibility.
			lblEncoding.Visible = cbEncoding.Visible = rbAutoDetect.Checked;
			// The string-table text replaces the designer default, and each of the two handlers
			// uses a different id, so the label reflects which button owns the list.
			if (rbAutoDetect.Checked)
				lblEncoding.Text = StringResources.StringTable.GetString(25972);
		}
		/// <summary>
		/// Disposes the components container only on an explicit Dispose, not from a finalizer,
		/// then hands off to the base class.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		#region
		/// <summary>
		/// Takes object so any SelectVarName can be passed; a control of another type throws
		/// InvalidCastException.
		/// </summary>
		internal static void ShowSelectVarName(object selector, bool str, bool list, bool num, bool table)
		{
			((litsdk.SelectVarName)selector).ShowVarName(str, list, num, table);
		}
		#endregion


		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblEncoding = new System.Windows.Forms.Label();
			this.cbEncoding = new System.Windows.Forms.ComboBox();
			this.rbAutoDetect = new System.Windows.Forms.RadioButton();
			this.rbOther = new System.Windows.Forms.RadioButton();
			this.rbBigToLittleUtf16 = new System.Windows.Forms.RadioButton();
			this.rbShiftJis = new System.Windows.Forms.RadioButton();
			this.rbGb2312 = new System.Windows.Forms.RadioButton();
			this.rbGbkToUtf8 = new System.Windows.Forms.RadioButton();
			this.rbLittleToBigUtf16 = new System.Windows.Forms.RadioButton();
			this.rbUtf16Be = new System.Windows.Forms.RadioButton();
			this.lblTextVar = new System.Windows.Forms.Label();
			this.svnTextVar = new litsdk.SelectVarName();
			this.lblSaveVar = new System.Windows.Forms.Label();
			this.svnSaveVar = new litsdk.SelectVarName();
			this.lblConvert = new System.Windows.Forms.Label();
			this.rbXUtf8 = new System.Windows.Forms.RadioButton();
			this.rbUtf16Le = new System.Windows.Forms.RadioButton();
			this.rbUtf8NoBom = new System.Windows.Forms.RadioButton();
			this.rbUtf8Bom = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
			this.scActivityUI.Panel1.SuspendLayout();
			this.scActivityUI.Panel2.SuspendLayout();
			this.scActivityUI.SuspendLayout();
			this.SuspendLayout();
			// 
			// scActivityUI.Panel1
			// 
			this.scActivityUI.Panel1.Controls.Add(this.rbUtf8NoBom);
			this.scActivityUI.Panel1.Controls.Add(this.rbUtf8Bom);
			this.scActivityUI.Panel1.Controls.Add(this.lblSaveVar);
			this.scActivityUI.Panel1.Controls.Add(this.svnSaveVar);
			this.scActivityUI.Panel1.Controls.Add(this.lblConvert);
			this.scActivityUI.Panel1.Controls.Add(this.lblTextVar);
			this.scActivityUI.Panel1.Controls.Add(this.svnTextVar);
			this.scActivityUI.Panel1.Controls.Add(this.lblEncoding);
			this.scActivityUI.Panel1.Controls.Add(this.cbEncoding);
			this.scActivityUI.Panel1.Controls.Add(this.rbAutoDetect);
			this.scActivityUI.Panel1.Controls.Add(this.rbUtf16Le);
			this.scActivityUI.Panel1.Controls.Add(this.rbXUtf8);
			this.scActivityUI.Panel1.Controls.Add(this.rbOther);
			this.scActivityUI.Panel1.Controls.Add(this.rbBigToLittleUtf16);
			this.scActivityUI.Panel1.Controls.Add(this.rbShiftJis);
			this.scActivityUI.Panel1.Controls.Add(this.rbGb2312);
			this.scActivityUI.Panel1.Controls.Add(this.rbGbkToUtf8);
			this.scActivityUI.Panel1.Controls.Add(this.rbLittleToBigUtf16);
			this.scActivityUI.Panel1.Controls.Add(this.rbUtf16Be);
			// 
			// lblEncoding
			// 
			this.lblEncoding.AutoSize = true;
			this.lblEncoding.Location = new System.Drawing.Point(337, 148);
			this.lblEncoding.Name = "lblEncoding";
			this.lblEncoding.Size = new System.Drawing.Size(89, 12);
			this.lblEncoding.TabIndex = 37;
			this.lblEncoding.Text = "转换格式传递输出或保存输出";
			this.lblEncoding.Visible = false;
			// 
			// cbEncoding
			// 
			this.cbEncoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbEncoding.FormattingEnabled = true;
			this.cbEncoding.Items.AddRange(new object[] {
            "ASCII",
            "UTF-8",
            "GB2312",
            "Shift_JIS"});
			this.cbEncoding.ItemHeight = 12;
			this.cbEncoding.Location = new System.Drawing.Point(433, 144);
			this.cbEncoding.Name = "cbEncoding";
			this.cbEncoding.Size = new System.Drawing.Size(85, 20);
			this.cbEncoding.TabIndex = 36;
			this.cbEncoding.Visible = false;
			// 
			// rbAutoDetect
			// 
			this.rbAutoDetect.AutoSize = true;
			this.rbAutoDetect.Text = "自动判断";
			this.rbAutoDetect.Location = new System.Drawing.Point(239, 144);
			this.rbAutoDetect.Name = "rbAutoDetect";
			this.rbAutoDetect.Size = new System.Drawing.Size(77, 16);
			this.rbAutoDetect.TabIndex = 34;
			this.rbAutoDetect.UseVisualStyleBackColor = true;
			this.rbAutoDetect.CheckedChanged += new System.EventHandler(this.rbAutoDetect_CheckedChanged);
			// 
			// rbOther
			// 
			this.rbOther.AutoSize = true;
			this.rbOther.Text = "其它(&O)...";
			this.rbOther.Location = new System.Drawing.Point(127, 143);
			this.rbOther.Name = "rbOther";
			this.rbOther.Size = new System.Drawing.Size(77, 16);
			this.rbOther.TabIndex = 35;
			this.rbOther.UseVisualStyleBackColor = true;
			this.rbOther.CheckedChanged += new System.EventHandler(this.rbOther_CheckedChanged);
			// 
			// rbBigToLittleUtf16
			// 
			this.rbBigToLittleUtf16.AutoSize = true;
			this.rbBigToLittleUtf16.Text = "把大端序 UTF16 转换为小端序 UTF16";
			this.rbBigToLittleUtf16.Location = new System.Drawing.Point(239, 92);
			this.rbBigToLittleUtf16.Name = "rbBigToLittleUtf16";
			this.rbBigToLittleUtf16.Size = new System.Drawing.Size(107, 16);
			this.rbBigToLittleUtf16.TabIndex = 31;
			this.rbBigToLittleUtf16.UseVisualStyleBackColor = true;
			// 
			// rbShiftJis
			// 
			this.rbShiftJis.AutoSize = true;
			this.rbShiftJis.Location = new System.Drawing.Point(127, 92);
			this.rbShiftJis.Name = "rbShiftJis";
			this.rbShiftJis.Size = new System.Drawing.Size(95, 16);
			this.rbShiftJis.TabIndex = 32;
			this.rbShiftJis.Text = "Shift_JIS(&E)";
			this.rbShiftJis.UseVisualStyleBackColor = true;
			// 
			// rbGb2312
			// 
			this.rbGb2312.AutoSize = true;
			this.rbGb2312.Location = new System.Drawing.Point(127, 68);
			this.rbGb2312.Name = "rbGb2312";
			this.rbGb2312.Size = new System.Drawing.Size(89, 16);
			this.rbGb2312.TabIndex = 30;
			this.rbGb2312.Text = "GB2312(&F)";
			this.rbGb2312.UseVisualStyleBackColor = true;
			// 
			// rbGbkToUtf8
			// 
			this.rbGbkToUtf8.AutoSize = true;
			this.rbGbkToUtf8.Text = "把 GBK 编码的转换为 UTF-8";
			rbGbkToUtf8.Location = new System.Drawing.Point(239, 116);
			this.rbGbkToUtf8.Name = "rbGbkToUtf8";
			this.rbGbkToUtf8.Size = new System.Drawing.Size(89, 16);
			this.rbGbkToUtf8.TabIndex = 27;
			rbGbkToUtf8.UseVisualStyleBackColor = true;
			// 
			// rbLittleToBigUtf16
			// 
			this.rbLittleToBigUtf16.AutoSize = true;
			this.rbLittleToBigUtf16.Text = "把小端序 UTF16 转换为大端序 UTF16";
			this.rbLittleToBigUtf16.Location = new System.Drawing.Point(127, 116);
			this.rbLittleToBigUtf16.Name = "rbLittleToBigUtf16";
			this.rbLittleToBigUtf16.Size = new System.Drawing.Size(77, 16);
			this.rbLittleToBigUtf16.TabIndex = 28;
			this.rbLittleToBigUtf16.UseVisualStyleBackColor = true;
			// 
			// rbUtf16Be
			// 
			this.rbUtf16Be.AutoSize = true;
			this.rbUtf16Be.Text = "UTF-16&BE";
			this.rbUtf16Be.Location = new System.Drawing.Point(239, 68);
			this.rbUtf16Be.Name = "rbUtf16Be";
			this.rbUtf16Be.Size = new System.Drawing.Size(89, 16);
			this.rbUtf16Be.TabIndex = 29;
			this.rbUtf16Be.UseVisualStyleBackColor = true;
			// 
			// lblTextVar
			// 
			this.lblTextVar.AutoSize = true;
			this.lblTextVar.Location = new System.Drawing.Point(41, 29);
			this.lblTextVar.Name = "lblTextVar";
			this.lblTextVar.Size = new System.Drawing.Size(77, 12);
			this.lblTextVar.TabIndex = 39;
			this.lblTextVar.Text = "文本变量名：";
			// 
			// svnTextVar
			// 
			this.svnTextVar.Location = new System.Drawing.Point(125, 25);
			this.svnTextVar.Size = new System.Drawing.Size(146, 23);
			this.svnTextVar.TabIndex = 38;
			this.svnTextVar.VarName = "";
			this.svnTextVar.Name = "svnTextVar";
			// 
			// lblSaveVar
			// 
			this.lblSaveVar.Location = new System.Drawing.Point(29, 186);
			this.lblSaveVar.AutoSize = true;
			this.lblSaveVar.Size = new System.Drawing.Size(89, 12);
			this.lblSaveVar.TabIndex = 41;
			this.lblSaveVar.Text = "选定变量保存解码值：";
			this.lblSaveVar.Name = "lblSaveVar";
			// 
			// svnSaveVar
			// 
			this.svnSaveVar.Location = new System.Drawing.Point(125, 181);
			this.svnSaveVar.Name = "svnSaveVar";
			this.svnSaveVar.Size = new System.Drawing.Size(146, 23);
			this.svnSaveVar.VarName = "";
			this.svnSaveVar.TabIndex = 40;
			// 
			// lblConvert
			// 
			this.lblConvert.AutoSize = true;
			this.lblConvert.Text = "将文本变量的文本:";
			this.lblConvert.Location = new System.Drawing.Point(41, 70);
			this.lblConvert.Name = "lblConvert";
			this.lblConvert.Size = new System.Drawing.Size(77, 12);
			this.lblConvert.TabIndex = 39;
			// 
			// rbXUtf8
			// 
			this.rbXUtf8.AutoSize = true;
			this.rbXUtf8.Location = new System.Drawing.Point(378, 68);
			this.rbXUtf8.Name = "rbXUtf8";
			this.rbXUtf8.Size = new System.Drawing.Size(59, 16);
			this.rbXUtf8.TabIndex = 35;
			this.rbXUtf8.Text = "&X-UTF8";
			this.rbXUtf8.UseVisualStyleBackColor = true;
			// 
			// rbUtf16Le
			// 
			this.rbUtf16Le.AutoSize = true;
			this.rbUtf16Le.Location = new System.Drawing.Point(378, 92);
			this.rbUtf16Le.Name = "rbUtf16Le";
			this.rbUtf16Le.Size = new System.Drawing.Size(77, 16);
			this.rbUtf16Le.TabIndex = 35;
			this.rbUtf16Le.Text = "UTF&16LE";
			this.rbUtf16Le.UseVisualStyleBackColor = true;
			// 
			// rbUtf8NoBom
			// 
			this.rbUtf8NoBom.AutoSize = true;
			this.rbUtf8NoBom.Location = new System.Drawing.Point(479, 92);
			this.rbUtf8NoBom.Name = "rbUtf8NoBom";
			this.rbUtf8NoBom.Size = new System.Drawing.Size(71, 16);
			this.rbUtf8NoBom.TabIndex = 42;
			this.rbUtf8NoBom.TabStop = true;
			this.rbUtf8NoBom.Text = "&UTF8NoBOM";
			this.rbUtf8NoBom.UseVisualStyleBackColor = true;
			// 
			// rbUtf8Bom
			// 
			this.rbUtf8Bom.AutoSize = true;
			this.rbUtf8Bom.Location = new System.Drawing.Point(478, 66);
			this.rbUtf8Bom.Name = "rbUtf8Bom";
			this.rbUtf8Bom.Size = new System.Drawing.Size(71, 16);
			this.rbUtf8Bom.TabIndex = 42;
			this.rbUtf8Bom.TabStop = true;
			this.rbUtf8Bom.Text = "UTF&8BOM";
			this.rbUtf8Bom.UseVisualStyleBackColor = true;
			// 
			// TextEncodeEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "TextEncodeEditor";
			this.scActivityUI.Panel1.ResumeLayout(false);
			this.scActivityUI.Panel1.PerformLayout();
			this.scActivityUI.Panel2.ResumeLayout(false);
			this.scActivityUI.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
			this.scActivityUI.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Null until SetActivity assigns it; SaveActivity writes into this object.
		/// </summary>
		private litcore.activity.TextEncodeActivity Act;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.RadioButton rbAutoDetect;
		private System.Windows.Forms.RadioButton rbOther;
		private System.Windows.Forms.RadioButton rbBigToLittleUtf16;
		private System.Windows.Forms.RadioButton rbShiftJis;
		private System.Windows.Forms.RadioButton rbGb2312;
		private System.Windows.Forms.RadioButton rbGbkToUtf8;
		private System.Windows.Forms.RadioButton rbLittleToBigUtf16;
		private System.Windows.Forms.RadioButton rbUtf16Be;
		private System.Windows.Forms.Label lblTextVar;
		private litsdk.SelectVarName svnTextVar;
		private System.Windows.Forms.Label lblSaveVar;
		private litsdk.SelectVarName svnSaveVar;
		private System.Windows.Forms.Label lblConvert;
		private System.Windows.Forms.RadioButton rbXUtf8;
		private System.Windows.Forms.RadioButton rbUtf16Le;
		private System.Windows.Forms.RadioButton rbUtf8NoBom;
		private System.Windows.Forms.RadioButton rbUtf8Bom;
		/// <summary>
		/// Shared by rbOther and rbAutoDetect: hidden at design time and shown only by their
		/// handlers while one of them is checked.
		/// </summary>
		private System.Windows.Forms.Label lblEncoding;
		private System.Windows.Forms.ComboBox cbEncoding;

		/// <summary>
		/// Setting Checked to true unchecks the other buttons in the same container and raises
		/// CheckedChanged.
		/// </summary>
		internal static void SetRadioChecked(object radioButton, bool value)
		{
			((RadioButton)radioButton).Checked = value;
		}
	}
}
