/*
 * Lets the user edit an FtpActivity in a WinForms panel and write the edits back to it.
 * SetActivity keeps the activity in the activity field and fills the controls from it. The five
 * transfer-type radios all share rbType_CheckedChanged, which relabels and shows or hides controls
 * for the chosen type. SaveFtpActivity, handed to the inherited SaveActivity member, writes the
 * controls back into that same object, so SetActivity must run before any save.
 */
namespace FtpActivityEditor
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using System.Drawing.Design;
	using litcore;
	using litsdk;
	using litftp;

	/// <summary>
	/// scActivityUI and tbActivityName are not declared here, so they come from the base class;
	/// InitializeComponent places every control in scActivityUI.Panel1.
	/// </summary>
	internal class FtpConfigPanel : ILitUI
	{
		/// <summary>
		/// Stays null until SetActivity runs, and SaveFtpActivity dereferences it without a check,
		/// so a save before SetActivity throws NullReferenceException.
		/// </summary>
		private FtpActivity activity = null;
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Label lblServer;
		private System.Windows.Forms.Label lblPassword;
		private System.Windows.Forms.Label lblUserName;
		private litsdk.InsertVarName ivnPassword;
		private System.Windows.Forms.CheckBox cbExistIgnore;
		private litsdk.SelectVarName svnFileVar;
		private System.Windows.Forms.RadioButton rbHttp;
		private System.Windows.Forms.RadioButton rbSftp;
		private System.Windows.Forms.RadioButton rbFtp;
		private litsdk.InsertVarName ivnPort;
		private litsdk.InsertVarName ivnUserName;
		private litsdk.InsertVarName ivnServer;
		private System.Windows.Forms.CheckBox cbPassive;
		private System.Windows.Forms.TextBox tbPort;
		private System.Windows.Forms.TextBox tbSelectDir;
		private System.Windows.Forms.TextBox tbPassword;
		private System.Windows.Forms.TextBox tbUserName;
		private System.Windows.Forms.TextBox tbServer;
		private System.Windows.Forms.Label lblSelectDir;
		private System.Windows.Forms.Label lblFtpType;
		private System.Windows.Forms.Label lblFileVar;
		private System.Windows.Forms.Label lblPort;
		private System.Windows.Forms.CheckBox cbSecure;
		private System.Windows.Forms.RadioButton rbFtpPassive;
		private System.Windows.Forms.RadioButton rbWebdav;
		private litsdk.InsertVarName ivnSelectDir;

		public FtpConfigPanel()
		{
			// Must run first, because the calls below use the controls it creates.
			InitializeComponent();
			// Each of the five insert-variable buttons is bound to the text box beside it with the
			// same flags (true, false, true).
			ShowInsertVarName(ivnServer, true, false, true, tbServer);
			ShowInsertVarName(ivnPort, true, false, true, tbPort);
			ShowInsertVarName(ivnUserName, true, false, true, tbUserName);
			ShowInsertVarName(ivnPassword, true, false, true, tbPassword);
			ShowInsertVarName(ivnSelectDir, true, false, true, tbSelectDir);
			SaveActivity = SaveFtpActivity;
		}

		/// <summary>
		/// Attached to CheckedChanged on all five type radios in InitializeComponent.
		/// </summary>
		private void rbType_CheckedChanged(object sender, EventArgs e)
		{
			if (rbFtp.Checked)
			{
				// If no radio is checked, none of these branches runs and lblSelectDir keeps its
				// previous text.
				lblSelectDir.Text = StringResources.StringTable.j4r2aovKf2(16234);
			}
			else if (rbSftp.Checked)
			{
				SetControlText(lblSelectDir, StringResources.StringTable.j4r2aovKf2(16246));
			}
			else if (rbFtpPassive.Checked || rbWebdav.Checked)
			{
				lblSelectDir.Text = (string)GetString(16258);
			}

			// The handler fires once for each radio that changes during a switch, so every call
			// rebuilds labels and visibility from the current Checked states alone; no call relies
			// on an earlier one.
			SetControlVisible(cbExistIgnore, rbFtp.Checked || rbSftp.Checked);
			// Passive and Webdav use entry 16282; every other type, including Http, uses 16270,
			// the label's initial text in InitializeComponent.
			lblFileVar.Text = (string)((rbFtpPassive.Checked || rbWebdav.Checked) ? GetString(16282) : StringResources.StringTable.j4r2aovKf2(16270));
			// The local folder row is hidden only for HTTP; every other type shows it.
			tbSelectDir.Visible = lblSelectDir.Visible = ivnSelectDir.Visible = !rbHttp.Checked;

			if (rbFtp.Checked || rbSftp.Checked || rbHttp.Checked)
			{
				// Only the first flag differs between the branches: it is true for Ftp, Sftp and
				// Http and false for passive and Webdav.
				svnFileVar.ShowVarName(true, true, false, false);
			}
			else if (rbFtpPassive.Checked || rbWebdav.Checked)
			{
				svnFileVar.ShowVarName(false, true, false, false);
			}
		}

		protected override void Dispose(bool disposing)
		{
			// Only managed components are released when disposing is true; the base class still
			// runs in both cases.
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}

			base.Dispose(disposing);
		}

		public override string ActivityType => (string)(GetString(16294));
		public override void SetActivity(Activity step)
		{
			// The argument must be an FtpActivity; any other type gives null here and the next
			// line throws.
			activity = step as FtpActivity;

			// Radios are set first so the type handler adjusts labels and visibility before the
			// fields are filled. An FtpType outside these five leaves the current radio selection
			// unchanged.
			if (activity.FtpType == FtpType.Ftp)
			{
				// Setting Checked raises CheckedChanged only when the value changes, so if the
				// radio is already checked the handler does not run and labels keep their current
				// state.
				rbFtp.Checked = true;
			}
			else if (activity.FtpType == FtpType.FtpPassiv)
			{
				rbFtpPassive.Checked = true;
			}
			else if (activity.FtpType == FtpType.Sftp)
			{
				rbSftp.Checked = true;
			}
			else if (activity.FtpType == FtpType.Http)
			{
				rbHttp.Checked = true;
			}
			else if (activity.FtpType == FtpType.Webdav)
			{
				rbWebdav.Checked = true;
			}

			tbActivityName.Text = activity.Name;
			cbPassive.Checked = activity.Passive;
			tbServer.Text = activity.Server;
			// The int port is shown as plain digits, for example 21 becomes "21"; SaveFtpActivity
			// parses it back.
			tbPort.Text = activity.Port.ToString();
			tbUserName.Text = activity.UserName;
			tbPassword.Text = activity.Password;
			svnFileVar.VarName = activity.FileVarName;
			cbExistIgnore.Checked = activity.ExistIgnore;
			tbSelectDir.Text = activity.SelectDir;
			// cbSecure is filled from Sftp whatever the type, matching how SaveFtpActivity stores
			// it.
			cbSecure.Checked = activity.Sftp;
		}

		#region 自动生成
		/// <summary>
		/// Layout is suspended on the split container, its panels and the panel itself while
		/// controls are added and sized, then resumed, so the controls are arranged once at the end
		/// rather than after each change.
		/// </summary>
		private void InitializeComponent()
		{
			this.lblServer = new System.Windows.Forms.Label();
			this.lblUserName = new System.Windows.Forms.Label();
			this.lblPassword = new System.Windows.Forms.Label();
			this.lblFileVar = new System.Windows.Forms.Label();
			this.lblSelectDir = new System.Windows.Forms.Label();
			this.tbServer = new System.Windows.Forms.TextBox();
			this.tbUserName = new System.Windows.Forms.TextBox();
			this.tbPassword = new System.Windows.Forms.TextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.tbPort = new System.Windows.Forms.TextBox();
			this.cbPassive = new System.Windows.Forms.CheckBox();
			this.ivnServer = new litsdk.InsertVarName();
			this.ivnUserName = new litsdk.InsertVarName();
			this.ivnPort = new litsdk.InsertVarName();
			this.lblFtpType = new System.Windows.Forms.Label();
			this.rbFtp = new System.Windows.Forms.RadioButton();
			this.rbSftp = new System.Windows.Forms.RadioButton();
			this.rbHttp = new System.Windows.Forms.RadioButton();
			this.svnFileVar = new litsdk.SelectVarName();
			this.tbSelectDir = new System.Windows.Forms.TextBox();
			this.cbExistIgnore = new System.Windows.Forms.CheckBox();
			this.ivnPassword = new litsdk.InsertVarName();
			this.cbSecure = new System.Windows.Forms.CheckBox();
			this.rbWebdav = new System.Windows.Forms.RadioButton();
			this.rbFtpPassive = new System.Windows.Forms.RadioButton();
			this.ivnSelectDir = new litsdk.InsertVarName();
			((System.ComponentModel.ISupportInitialize)this.scActivityUI).BeginInit();
			this.scActivityUI.Panel1.SuspendLayout();
			this.scActivityUI.Panel2.SuspendLayout();
			this.scActivityUI.SuspendLayout();
			this.SuspendLayout();
			//
			//scActivityUI
			//
			this.scActivityUI.Panel1.Controls.Add(this.ivnSelectDir);
			this.scActivityUI.Panel1.Controls.Add(this.ivnPassword);
			this.scActivityUI.Panel1.Controls.Add(this.cbExistIgnore);
			this.scActivityUI.Panel1.Controls.Add(this.svnFileVar);
			this.scActivityUI.Panel1.Controls.Add(this.rbFtpPassive);
			this.scActivityUI.Panel1.Controls.Add(this.rbWebdav);
			this.scActivityUI.Panel1.Controls.Add(this.rbHttp);
			this.scActivityUI.Panel1.Controls.Add(this.rbSftp);
			this.scActivityUI.Panel1.Controls.Add(this.rbFtp);
			this.scActivityUI.Panel1.Controls.Add(this.ivnPort);
			this.scActivityUI.Panel1.Controls.Add(this.ivnUserName);
			this.scActivityUI.Panel1.Controls.Add(this.ivnServer);
			this.scActivityUI.Panel1.Controls.Add(this.cbSecure);
			this.scActivityUI.Panel1.Controls.Add(this.cbPassive);
			this.scActivityUI.Panel1.Controls.Add(this.tbPort);
			this.scActivityUI.Panel1.Controls.Add(this.tbSelectDir);
			this.scActivityUI.Panel1.Controls.Add(this.tbPassword);
			this.scActivityUI.Panel1.Controls.Add(this.tbUserName);
			this.scActivityUI.Panel1.Controls.Add(this.tbServer);
			this.scActivityUI.Panel1.Controls.Add(this.lblSelectDir);
			this.scActivityUI.Panel1.Controls.Add(this.lblFtpType);
			this.scActivityUI.Panel1.Controls.Add(this.lblFileVar);
			this.scActivityUI.Panel1.Controls.Add(this.lblPort);
			this.scActivityUI.Panel1.Controls.Add(this.lblPassword);
			this.scActivityUI.Panel1.Controls.Add(this.lblUserName);
			this.scActivityUI.Panel1.Controls.Add(this.lblServer);
			//
			//lblServer
			//
			this.lblServer.AutoSize = true;
			this.lblServer.Location = new System.Drawing.Point(25, 60);
			this.lblServer.Name = (string)GetString(46);
			this.lblServer.Size = new System.Drawing.Size(53, 12);
			this.lblServer.TabIndex = 0;
			this.lblServer.Text = StringResources.StringTable.j4r2aovKf2(62);
			//
			//lblUserName
			//
			this.lblUserName.AutoSize = true;
			this.lblUserName.Location = new System.Drawing.Point(37, 96);
			this.lblUserName.Name = StringResources.StringTable.j4r2aovKf2(74);
			this.lblUserName.Size = new System.Drawing.Size(41, 12);
			this.lblUserName.TabIndex = 0;
			this.lblUserName.Text = StringResources.StringTable.j4r2aovKf2(90);
			//
			//lblPassword
			//
			this.lblPassword.AutoSize = true;
			this.lblPassword.Location = new System.Drawing.Point(289, 96);
			this.lblPassword.Name = StringResources.StringTable.j4r2aovKf2(100);
			this.lblPassword.Size = new System.Drawing.Size(29, 12);
			this.lblPassword.TabIndex = 0;
			this.lblPassword.Text = StringResources.StringTable.j4r2aovKf2(116);
			//
			//lblFileVar
			//
			this.lblFileVar.AutoSize = true;
			this.lblFileVar.Location = new System.Drawing.Point(25, 137);
			this.lblFileVar.Name = StringResources.StringTable.j4r2aovKf2(16334);
			this.lblFileVar.Size = new System.Drawing.Size(53, 12);
			this.lblFileVar.TabIndex = 0;
			this.lblFileVar.Text = StringResources.StringTable.j4r2aovKf2(16270);
			//
			//lblSelectDir
			//
			this.lblSelectDir.AutoSize = true;
			this.lblSelectDir.Location = new System.Drawing.Point(25, 177);
			this.lblSelectDir.Name = StringResources.StringTable.j4r2aovKf2(16358);
			this.lblSelectDir.Size = new System.Drawing.Size(53, 12);
			this.lblSelectDir.TabIndex = 0;
			this.lblSelectDir.Text = StringResources.StringTable.j4r2aovKf2(16234);
			//
			//tbServer
			//
			this.tbServer.Location = new System.Drawing.Point(86, 56);
			this.tbServer.Name = StringResources.StringTable.j4r2aovKf2(16380);
			this.tbServer.Size = new System.Drawing.Size(175, 21);
			this.tbServer.TabIndex = 1;
			//
			//tbUserName
			//
			this.tbUserName.Location = new System.Drawing.Point(85, 93);
			this.tbUserName.Name = (string)GetString(164);
			this.tbUserName.Size = new System.Drawing.Size(174, 21);
			this.tbUserName.TabIndex = 1;
			//
			//tbPassword
			//
			this.tbPassword.Location = new System.Drawing.Point(327, 93);
			this.tbPassword.Name = StringResources.StringTable.j4r2aovKf2(188);
			this.tbPassword.Size = new System.Drawing.Size(174, 21);
			this.tbPassword.TabIndex = 1;
			//
			//lblPort
			//
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(289, 59);
			this.lblPort.Name = StringResources.StringTable.j4r2aovKf2(432);
			this.lblPort.Size = new System.Drawing.Size(29, 12);
			this.lblPort.TabIndex = 0;
			this.lblPort.Text = (string)GetString(140);
			//
			//tbPort
			//
			this.tbPort.Location = new System.Drawing.Point(327, 56);
			this.tbPort.Name = StringResources.StringTable.j4r2aovKf2(212);
			this.tbPort.Size = new System.Drawing.Size(51, 21);
			this.tbPort.TabIndex = 2;
			//
			//cbPassive
			//
			this.cbPassive.AutoSize = true;
			this.cbPassive.Location = new System.Drawing.Point(464, 58);
			this.cbPassive.Name = StringResources.StringTable.j4r2aovKf2(16400);
			this.cbPassive.Size = new System.Drawing.Size(72, 16);
			this.cbPassive.TabIndex = 3;
			this.cbPassive.Text = StringResources.StringTable.j4r2aovKf2(16422);
			this.cbPassive.UseVisualStyleBackColor = true;
			//
			//ivnServer
			//
			this.ivnServer.Location = new System.Drawing.Point(267, 58);
			this.ivnServer.Name = StringResources.StringTable.j4r2aovKf2(16434);
			this.ivnServer.Size = new System.Drawing.Size(16, 16);
			this.ivnServer.TabIndex = 4;
			//
			//ivnUserName
			//
			this.ivnUserName.Location = new System.Drawing.Point(267, 96);
			this.ivnUserName.Name = (string)GetString(368);
			this.ivnUserName.Size = new System.Drawing.Size(16, 16);
			this.ivnUserName.TabIndex = 4;
			//
			//ivnPort
			//
			this.ivnPort.Location = new System.Drawing.Point(384, 59);
			this.ivnPort.Name = StringResources.StringTable.j4r2aovKf2(392);
			this.ivnPort.Size = new System.Drawing.Size(16, 16);
			this.ivnPort.TabIndex = 4;
			//
			//lblFtpType
			//
			this.lblFtpType.AutoSize = true;
			this.lblFtpType.Location = new System.Drawing.Point(25, 20);
			this.lblFtpType.Name = (string)GetString(1952);
			this.lblFtpType.Size = new System.Drawing.Size(53, 12);
			this.lblFtpType.TabIndex = 0;
			this.lblFtpType.Text = StringResources.StringTable.j4r2aovKf2(3268);
			//
			//rbFtp
			//
			this.rbFtp.AutoSize = true;
			this.rbFtp.Location = new System.Drawing.Point(85, 20);
			this.rbFtp.Name = StringResources.StringTable.j4r2aovKf2(16454);
			this.rbFtp.Size = new System.Drawing.Size(71, 16);
			this.rbFtp.TabIndex = 0;
			this.rbFtp.TabStop = true;
			this.rbFtp.Text = StringResources.StringTable.j4r2aovKf2(16474);
			this.rbFtp.UseVisualStyleBackColor = true;
			this.rbFtp.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
			//
			//rbSftp
			//
			this.rbSftp.AutoSize = true;
			this.rbSftp.Location = new System.Drawing.Point(161, 20);
			this.rbSftp.Name = StringResources.StringTable.j4r2aovKf2(16486);
			this.rbSftp.Size = new System.Drawing.Size(71, 16);
			this.rbSftp.TabIndex = 5;
			this.rbSftp.TabStop = true;
			this.rbSftp.Text = StringResources.StringTable.j4r2aovKf2(16510);
			this.rbSftp.UseVisualStyleBackColor = true;
			this.rbSftp.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
			//
			//rbHttp
			//
			this.rbHttp.AutoSize = true;
			this.rbHttp.Location = new System.Drawing.Point(238, 20);
			this.rbHttp.Name = StringResources.StringTable.j4r2aovKf2(9138);
			this.rbHttp.Size = new System.Drawing.Size(71, 16);
			this.rbHttp.TabIndex = 5;
			this.rbHttp.TabStop = true;
			this.rbHttp.Text = (string)GetString(16522);
			this.rbHttp.UseVisualStyleBackColor = true;
			this.rbHttp.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
			//
			//svnFileVar
			//
			this.svnFileVar.Location = new System.Drawing.Point(84, 133);
			this.svnFileVar.Name = StringResources.StringTable.j4r2aovKf2(16534);
			this.svnFileVar.Size = new System.Drawing.Size(199, 23);
			this.svnFileVar.TabIndex = 6;
			this.svnFileVar.VarName = "";
			//
			//tbSelectDir
			//
			this.tbSelectDir.Location = new System.Drawing.Point(84, 174);
			this.tbSelectDir.Name = StringResources.StringTable.j4r2aovKf2(16564);
			this.tbSelectDir.Size = new System.Drawing.Size(174, 21);
			this.tbSelectDir.TabIndex = 1;
			//
			//cbExistIgnore
			//
			this.cbExistIgnore.AutoSize = true;
			this.cbExistIgnore.Location = new System.Drawing.Point(299, 134);
			this.cbExistIgnore.Name = StringResources.StringTable.j4r2aovKf2(16590);
			this.cbExistIgnore.Size = new System.Drawing.Size(180, 16);
			this.cbExistIgnore.TabIndex = 7;
			this.cbExistIgnore.Text = StringResources.StringTable.j4r2aovKf2(16620);
			this.cbExistIgnore.UseVisualStyleBackColor = true;
			//
			//ivnPassword
			//
			this.ivnPassword.Location = new System.Drawing.Point(508, 95);
			this.ivnPassword.Name = StringResources.StringTable.j4r2aovKf2(408);
			this.ivnPassword.Size = new System.Drawing.Size(16, 16);
			this.ivnPassword.TabIndex = 8;
			//
			//cbSecure
			//
			this.cbSecure.AutoSize = true;
			this.cbSecure.Location = new System.Drawing.Point(413, 58);
			this.cbSecure.Name = StringResources.StringTable.j4r2aovKf2(16650);
			this.cbSecure.Size = new System.Drawing.Size(48, 16);
			this.cbSecure.TabIndex = 3;
			this.cbSecure.Text = StringResources.StringTable.j4r2aovKf2(16666);
			this.cbSecure.UseVisualStyleBackColor = true;
			//
			//rbWebdav
			//
			this.rbWebdav.AutoSize = true;
			this.rbWebdav.Location = new System.Drawing.Point(315, 20);
			this.rbWebdav.Name = StringResources.StringTable.j4r2aovKf2(16678);
			this.rbWebdav.Size = new System.Drawing.Size(107, 16);
			this.rbWebdav.TabIndex = 5;
			this.rbWebdav.TabStop = true;
			this.rbWebdav.Text = StringResources.StringTable.j4r2aovKf2(16708);
			this.rbWebdav.UseVisualStyleBackColor = true;
			this.rbWebdav.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
			//
			//rbFtpPassive
			//
			this.rbFtpPassive.AutoSize = true;
			this.rbFtpPassive.Location = new System.Drawing.Point(428, 20);
			this.rbFtpPassive.Name = (string)GetString(16726);
			this.rbFtpPassive.Size = new System.Drawing.Size(107, 16);
			this.rbFtpPassive.TabIndex = 5;
			this.rbFtpPassive.TabStop = true;
			this.rbFtpPassive.Text = StringResources.StringTable.j4r2aovKf2(16754);
			this.rbFtpPassive.UseVisualStyleBackColor = true;
			this.rbFtpPassive.CheckedChanged += new System.EventHandler(this.rbType_CheckedChanged);
			//
			//ivnSelectDir
			//
			this.ivnSelectDir.Location = new System.Drawing.Point(264, 176);
			this.ivnSelectDir.Name = StringResources.StringTable.j4r2aovKf2(16772);
			this.ivnSelectDir.Size = new System.Drawing.Size(16, 16);
			this.ivnSelectDir.TabIndex = 9;
			//
			//FtpConfigPanel
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = StringResources.StringTable.j4r2aovKf2(16798);
			this.scActivityUI.Panel1.ResumeLayout(false);
			this.scActivityUI.Panel1.PerformLayout();
			this.scActivityUI.Panel2.ResumeLayout(false);
			this.scActivityUI.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.scActivityUI).EndInit();
			this.scActivityUI.ResumeLayout(false);
			ResumeContainerLayout(this, false);
		}

		#endregion

		private void SaveFtpActivity()
		{
			// The name comes from the inherited name box and is trimmed, so "  Upload " is saved
			// as "Upload".
			activity.Name = tbActivityName.Text.Trim();
			// With no radio checked, FtpType keeps its previous value.
			if (rbFtp.Checked)
			{
				activity.FtpType = FtpType.Ftp;
			}
			else if (rbFtpPassive.Checked)
			{
				activity.FtpType = FtpType.FtpPassiv;
			}
			else if (rbHttp.Checked)
			{
				activity.FtpType = FtpType.Http;
			}
			else if (rbWebdav.Checked)
			{
				activity.FtpType = FtpType.Webdav;
			}
			else if (IsRadioChecked(rbSftp))
			{
				activity.FtpType = FtpType.Sftp;
			}
			// Passive is saved from its checkbox even when a non-FTP type is chosen.
			activity.Passive = cbPassive.Checked;
			activity.Server = tbServer.Text.Trim();
			// A port that fails to parse keeps the previously stored value instead of becoming 0.
			// TryParse accepts surrounding spaces and any int, so " 21 " saves 21 and "-1" or
			// "70000" are stored as they are.
			int port = 0;
			// For example, "abc" fails to parse and leaves Port unchanged, while "2121" stores
			// 2121.
			if (int.TryParse(tbPort.Text, out port))
				activity.Port = port;

			activity.UserName = tbUserName.Text.Trim();
			// The password is trimmed like the other fields, so leading and trailing spaces are
			// not saved.
			activity.Password = tbPassword.Text.Trim();
			// The variable name is saved without trimming.
			activity.FileVarName = svnFileVar.VarName;
			activity.ExistIgnore = cbExistIgnore.Checked;
			// Saved even when Http hides the folder row, so a value entered earlier is kept.
			activity.SelectDir = tbSelectDir.Text.Trim();
			// The Secure checkbox is stored in Sftp whatever type radio is selected.
			activity.Sftp = cbSecure.Checked;
		}

		/// <summary>
		/// These helpers cast their object arguments to the expected control type; passing anything
		/// else throws InvalidCastException.
		/// </summary>
		internal static void ShowInsertVarName(object control, bool showUnknowVar, bool showConfigVal, bool showRootProperty, object textBox)
		{
			((litsdk.InsertVarName)control).ShowVarName(showUnknowVar, showConfigVal, showRootProperty, (System.Windows.Forms.TextBox)textBox);
		}

		/// <summary>
		/// A null text is passed through as null; a non-string text throws InvalidCastException.
		/// </summary>
		internal static void SetControlText(object control, object text)
		{
			((System.Windows.Forms.Control)control).Text = (string)text;
		}

		/// <summary>
		/// Gives the same result as reading Checked directly; SaveFtpActivity uses it for the Sftp
		/// branch.
		/// </summary>
		internal static bool IsRadioChecked(object radio)
		{
			return ((System.Windows.Forms.RadioButton)radio).Checked;
		}

		/// <summary>
		/// Returns object, so callers cast the result to string.
		/// </summary>
		internal static object GetString(int index)
		{
			// Wraps the string table lookup, so the constructor, handler and designer code get the
			// same entry for the same index.
			return StringResources.StringTable.j4r2aovKf2(index);
		}

		internal static void SetControlVisible(object control, bool visible)
		{
			((System.Windows.Forms.Control)control).Visible = visible;
		}

		internal static void SetRadioChecked(object radio, bool value)
		{
			((System.Windows.Forms.RadioButton)radio).Checked = value;
		}

		internal static void SetCheckBoxChecked(object checkBox, bool value)
		{
			((System.Windows.Forms.CheckBox)checkBox).Checked = value;
		}

		internal static object GetActivityName(object activity)
		{
			return ((litsdk.Activity)activity).Name;
		}

		internal static void DisposeObject(object disposable)
		{
			((System.IDisposable)disposable).Dispose();
		}

		internal static object GetSplitPanel2(object splitContainer)
		{
			return ((System.Windows.Forms.SplitContainer)splitContainer).Panel2;
		}

		internal static void SuspendControlLayout(object control)
		{
			((System.Windows.Forms.Control)control).SuspendLayout();
		}

		internal static object GetSplitPanel1(object splitContainer)
		{
			return ((System.Windows.Forms.SplitContainer)splitContainer).Panel1;
		}

		internal static void AddControl(object controls, object control)
		{
			((System.Windows.Forms.Control.ControlCollection)controls).Add((System.Windows.Forms.Control)control);
		}

		internal static object GetControls(object control)
		{
			return ((System.Windows.Forms.Control)control).Controls;
		}

		internal static void SetControlLocation(object control, System.Drawing.Point location)
		{
			((System.Windows.Forms.Control)control).Location = location;
		}

		internal static void SetControlSize(object control, System.Drawing.Size size)
		{
			((System.Windows.Forms.Control)control).Size = size;
		}

		internal static void SetControlAutoSize(object control, bool autoSize)
		{
			((System.Windows.Forms.Control)control).AutoSize = autoSize;
		}

		internal static void SetControlTabIndex(object control, int tabIndex)
		{
			((System.Windows.Forms.Control)control).TabIndex = tabIndex;
		}

		internal static void SetControlName(object control, object name)
		{
			((System.Windows.Forms.Control)control).Name = (string)name;
		}

		internal static void AddCheckedChangedHandler(object radio, object handler)
		{
			((System.Windows.Forms.RadioButton)radio).CheckedChanged += (System.EventHandler)handler;
		}

		internal static void SetFormName(object control, object name)
		{
			((System.Windows.Forms.Control)control).Name = (string)name;
		}

		internal static void ResumeControlLayout(object control, bool performLayout)
		{
			((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
		}

		/// <summary>
		/// Does the same as ResumeControlLayout; InitializeComponent calls it last with false, so
		/// no extra layout pass runs on the panel itself.
		/// </summary>
		internal static void ResumeContainerLayout(object control, bool performLayout)
		{
			((System.Windows.Forms.Control)control).ResumeLayout(performLayout);
		}

		internal static object GetControlText(object control)
		{
			return ((System.Windows.Forms.Control)control).Text;
		}

		internal static object TrimText(object text)
		{
			// A null text throws NullReferenceException instead of returning an empty string.
			return ((string)text).Trim();
		}
	}
}
