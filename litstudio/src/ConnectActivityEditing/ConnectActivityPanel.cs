/*
 * Edits a phone-connection step: SetActivity copies a ConnectActivity's fields into text boxes and
 * a two-item combo box, and SaveConnectActivity writes them back into the same object. The
 * constructor gives SaveConnectActivity to the base class as its SaveActivity member, so
 * SetActivity must run before any save, or the save has no object to write into. Two link labels
 * either copy a default address into the host box or open a download page.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Diagnostics;
using litphone;
using litsdk;

namespace ConnectActivityEditing
{
	//ConnectActivity 使用的UI类
	internal class ConnectActivityPanel : ILitUI
	{
		/// <summary>
		/// Holds the object being edited. It is set by SetActivity and written to in place by
		/// SaveConnectActivity.
		/// </summary>
		private ConnectActivity connectActivity; //类型断言并保存数据 转换为本UI类型

		public ConnectActivityPanel()
		{
			InitializeComponent();
			// Each InsertVarName control is given the text box it sits next to.
			ivHost.ShowVarName(true, false, false, tbHost);
			ivPort.ShowVarName(true, false, false, tbPort);
			ivDeviceName.ShowVarName(true, false, false, tbDeviceName);
			ivPlatformVersion.ShowVarName(true, false, false, tbPlatformVersion);
			ivAppPackage.ShowVarName(true, false, false, tbAppPackage);
			ivAppActivity.ShowVarName(true, false, false, tbAppActivity);
			// Hands the save routine to the base class, which stores it as its SaveActivity
			// member.
			base.SaveActivity = SaveConnectActivity;
		}

		//获取当前UI类可以设置的活动类
		public override string ActivityType
		{
			get
			{
				//获取当前活动指令类型，决定此UI类型可以设置哪些活动的参数
				return "手机连接器";
			}
		}

		//显示活动,第一时间载入这个活动设置的参数数据
		public override void SetActivity(Activity activity)
		{
			//类型断言，转换成当前UI类的活动类型
			connectActivity = activity as ConnectActivity;

			//从保存的数据中给UI赋值
			tbConfigName.Text = connectActivity.ConfigName;
			// Index 0 and 1 follow the combo item order Android, Ios; any other PhoneType leaves
			// the current selection unchanged.
			if (connectActivity.PhoneType == PhoneType.Android)
				cbPhoneType.SelectedIndex = 0;
			else if (connectActivity.PhoneType == PhoneType.IOS)
				cbPhoneType.SelectedIndex = 1;
			// If the activity passed in is not a ConnectActivity, the as-cast leaves
			// connectActivity null and the first property read above throws.
			tbHost.Text = connectActivity.Host;
			tbPort.Text = connectActivity.Port;
			tbPlatformVersion.Text = connectActivity.PlatformVersion;
			tbDeviceName.Text = connectActivity.DeviceName;
			tbAppPackage.Text = connectActivity.AppPackage;
			tbAppActivity.Text = connectActivity.AppActivity;
			tbActivityName.Text = connectActivity.Name;
		}

		//把UI中的参数保存到活动
		private void SaveConnectActivity()
		{
			// Config name, host, package and activity are trimmed, so surrounding spaces in these
			// fields never reach the saved activity.
			connectActivity.ConfigName = tbConfigName.Text.Trim();
			connectActivity.Host = tbHost.Text.Trim();
			// This matches on the combo text, so the item strings "Android" and "Ios" must keep
			// this spelling and case. With nothing selected the text is empty and PhoneType keeps
			// its old value.
			if (cbPhoneType.Text.Contains("Android"))
				connectActivity.PhoneType = PhoneType.Android;
			else if (cbPhoneType.Text.Contains("Ios"))
				connectActivity.PhoneType = PhoneType.IOS;
			// Port, device name, platform version and step name are stored as typed, without the
			// trimming applied to the other fields.
			connectActivity.Port = tbPort.Text;
			connectActivity.DeviceName = tbDeviceName.Text;
			connectActivity.PlatformVersion = tbPlatformVersion.Text;
			connectActivity.AppPackage = tbAppPackage.Text.Trim();
			connectActivity.AppActivity = tbAppActivity.Text.Trim();
			connectActivity.Name = tbActivityName.Text;
		}

		//选中地址
		private void llCopyHost_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Copies the green default-address label's text verbatim. Any surrounding spaces are
			// dropped later, when the host value is trimmed on save.
			tbHost.Text = lblDefaultHost.Text;
		}

		//进行链接
		private void llDownload_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens the download page through Process.Start with a URL rather than a program path.
			Process.Start("http://appium.io/downloads.html");
		}

		//释放UI的时候同时释放控件资源
		protected override void Dispose(bool disposing)
		{
			// Designer components are released only on an explicit dispose, before the base class
			// frees the rest.
			if (disposing && components != null) components.Dispose();
			base.Dispose(disposing);
		}

		#region 设计器控件

		//设计器需要的IContainer
		private System.ComponentModel.IContainer components;

		//设计器预留的函数
		private void InitializeComponent()
		{
			this.tbDeviceName = new TextBox();
			this.ivDeviceName = new InsertVarName();
			this.lblDeviceName = new Label();
			this.tbPort = new TextBox();
			this.ivPort = new InsertVarName();
			this.tbAppActivity = new TextBox();
			this.tbAppPackage = new TextBox();
			this.tbPlatformVersion = new TextBox();
			this.tbHost = new TextBox();
			this.cbPhoneType = new ComboBox();
			this.lblPlatformVersion = new Label();
			this.lblPort = new Label();
			this.lblAppPackage = new Label();
			this.lblHost = new Label();
			this.lblAppActivity = new Label();
			this.lblPhoneType = new Label();
			this.ivAppPackage = new InsertVarName();
			this.ivAppActivity = new InsertVarName();
			this.ivHost = new InsertVarName();
			this.ivPlatformVersion = new InsertVarName();
			this.lblConfigName = new Label();
			this.tbConfigName = new TextBox();
			this.lblDefaultHost = new Label();
			this.llCopyHost = new LinkLabel();
			this.llDownload = new LinkLabel();
			this.lblAppPackageHint = new Label();
			this.lblAppActivityHint = new Label();
			((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
			this.scActivityUI.Panel1.SuspendLayout();
			this.scActivityUI.Panel2.SuspendLayout();
			this.scActivityUI.SuspendLayout();
			base.SuspendLayout();
			// 
			// scActivityUI.Panel1
			// 
			this.scActivityUI.Panel1.Controls.Add(this.llDownload);
			this.scActivityUI.Panel1.Controls.Add(this.llCopyHost);
			this.scActivityUI.Panel1.Controls.Add(this.lblAppActivityHint);
			this.scActivityUI.Panel1.Controls.Add(this.lblAppPackageHint);
			this.scActivityUI.Panel1.Controls.Add(this.lblDefaultHost);
			this.scActivityUI.Panel1.Controls.Add(this.tbDeviceName);
			this.scActivityUI.Panel1.Controls.Add(this.ivDeviceName);
			this.scActivityUI.Panel1.Controls.Add(this.lblDeviceName);
			this.scActivityUI.Panel1.Controls.Add(this.tbPort);
			this.scActivityUI.Panel1.Controls.Add(this.ivPort);
			this.scActivityUI.Panel1.Controls.Add(this.tbAppActivity);
			this.scActivityUI.Panel1.Controls.Add(this.tbAppPackage);
			this.scActivityUI.Panel1.Controls.Add(this.tbPlatformVersion);
			this.scActivityUI.Panel1.Controls.Add(this.tbConfigName);
			this.scActivityUI.Panel1.Controls.Add(this.tbHost);
			this.scActivityUI.Panel1.Controls.Add(this.cbPhoneType);
			this.scActivityUI.Panel1.Controls.Add(this.lblPlatformVersion);
			this.scActivityUI.Panel1.Controls.Add(this.lblPort);
			this.scActivityUI.Panel1.Controls.Add(this.lblAppPackage);
			this.scActivityUI.Panel1.Controls.Add(this.lblHost);
			this.scActivityUI.Panel1.Controls.Add(this.lblAppActivity);
			this.scActivityUI.Panel1.Controls.Add(this.lblConfigName);
			this.scActivityUI.Panel1.Controls.Add(this.lblPhoneType);
			this.scActivityUI.Panel1.Controls.Add(this.ivAppPackage);
			this.scActivityUI.Panel1.Controls.Add(this.ivAppActivity);
			this.scActivityUI.Panel1.Controls.Add(this.ivHost);
			this.scActivityUI.Panel1.Controls.Add(this.ivPlatformVersion);
			// 
			// tbDeviceName
			// 
			this.tbDeviceName.Location = new System.Drawing.Point(98, 111);
			this.tbDeviceName.Name = "clientDeviceTextBox";
			this.tbDeviceName.Size = new System.Drawing.Size(223, 21);
			this.tbDeviceName.TabIndex = 66;
			// 
			// ivDeviceName
			// 
			this.ivDeviceName.Location = new System.Drawing.Point(327, 113);
			this.ivDeviceName.Name = "insertVarName2";
			this.ivDeviceName.Size = new System.Drawing.Size(20, 23);
			this.ivDeviceName.TabIndex = 67;
			// 
			// lblDeviceName
			// 
			this.lblDeviceName.AutoSize = true;
			this.lblDeviceName.Location = new System.Drawing.Point(27, 116);
			this.lblDeviceName.Name = "minicap";
			this.lblDeviceName.Size = new System.Drawing.Size(65, 12);
			this.lblDeviceName.TabIndex = 65;
			this.lblDeviceName.Text = "Minicap选项";
			// 
			// tbPort
			// 
			this.tbPort.Location = new System.Drawing.Point(252, 79);
			this.tbPort.Name = "clientHostPortTextBox";
			this.tbPort.Size = new System.Drawing.Size(70, 21);
			this.tbPort.TabIndex = 49;
			// 
			// ivPort
			// 
			this.ivPort.Location = new System.Drawing.Point(328, 79);
			this.ivPort.Name = "insertVarName6";
			this.ivPort.Size = new System.Drawing.Size(20, 23);
			this.ivPort.TabIndex = 64;
			// 
			// tbAppActivity
			// 
			this.tbAppActivity.Location = new System.Drawing.Point(99, 204);
			this.tbAppActivity.Name = "clientAppActivityTextBox";
			this.tbAppActivity.Size = new System.Drawing.Size(223, 21);
			this.tbAppActivity.TabIndex = 52;
			// 
			// tbAppPackage
			// 
			this.tbAppPackage.Location = new System.Drawing.Point(99, 173);
			this.tbAppPackage.Name = "clientAppPackageTextBox";
			this.tbAppPackage.Size = new System.Drawing.Size(223, 21);
			this.tbAppPackage.TabIndex = 51;
			// 
			// tbPlatformVersion
			// 
			this.tbPlatformVersion.Location = new System.Drawing.Point(99, 142);
			this.tbPlatformVersion.Name = "clientIosPlatformVersionTextBox";
			this.tbPlatformVersion.Size = new System.Drawing.Size(223, 21);
			this.tbPlatformVersion.TabIndex = 50;
			// 
			// tbHost
			// 
			this.tbHost.Location = new System.Drawing.Point(99, 46);
			this.tbHost.Name = "clientHostTextBox";
			this.tbHost.Size = new System.Drawing.Size(223, 21);
			this.tbHost.TabIndex = 48;
			// 
			// cbPhoneType
			// 
			this.cbPhoneType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbPhoneType.FormattingEnabled = true;
			this.cbPhoneType.Items.AddRange(new object[] { "Android", "Ios" });
			this.cbPhoneType.Location = new System.Drawing.Point(100, 79);
			this.cbPhoneType.Name = "clientPhoneTypeComboBox";
			this.cbPhoneType.Size = new System.Drawing.Size(97, 20);
			this.cbPhoneType.TabIndex = 47;
			// 
			// lblPlatformVersion
			// 
			this.lblPlatformVersion.AutoSize = true;
			this.lblPlatformVersion.Location = new System.Drawing.Point(40, 146);
			this.lblPlatformVersion.Name = "label3";
			this.lblPlatformVersion.Size = new System.Drawing.Size(53, 12);
			this.lblPlatformVersion.TabIndex = 62;
			this.lblPlatformVersion.Text = "服务端口";
			// 
			// lblPort
			// 
			this.lblPort.AutoSize = true;
			this.lblPort.Location = new System.Drawing.Point(219, 84);
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(29, 12);
			this.lblPort.TabIndex = 63;
			this.lblPort.Text = "设备";
			// 
			// lblAppPackage
			// 
			this.lblAppPackage.AutoSize = true;
			this.lblAppPackage.Location = new System.Drawing.Point(27, 179);
			this.lblAppPackage.Name = "lblAppPackage";
			this.lblAppPackage.Size = new System.Drawing.Size(65, 12);
			this.lblAppPackage.TabIndex = 61;
			this.lblAppPackage.Text = "Ios平台版本";
			// 
			// lblHost
			// 
			this.lblHost.AutoSize = true;
			this.lblHost.Location = new System.Drawing.Point(41, 51);
			this.lblHost.Name = "driven";
			this.lblHost.Size = new System.Drawing.Size(53, 12);
			this.lblHost.TabIndex = 60;
			this.lblHost.Text = "驱动服务";
			// 
			// lblAppActivity
			// 
			this.lblAppActivity.AutoSize = true;
			this.lblAppActivity.Location = new System.Drawing.Point(22, 208);
			this.lblAppActivity.Name = "ApplicationPackage";
			this.lblAppActivity.Size = new System.Drawing.Size(71, 12);
			this.lblAppActivity.TabIndex = 59;
			this.lblAppActivity.Text = "Application包";
			// 
			// lblPhoneType
			// 
			this.lblPhoneType.AutoSize = true;
			this.lblPhoneType.Location = new System.Drawing.Point(41, 84);
			this.lblPhoneType.Name = "whlagle";
			this.lblPhoneType.Size = new System.Drawing.Size(53, 12);
			this.lblPhoneType.TabIndex = 58;
			this.lblPhoneType.Text = "手机类型";
			// 
			// ivAppPackage
			// 
			this.ivAppPackage.Location = new System.Drawing.Point(328, 175);
			this.ivAppPackage.Name = "insertVarName4";
			this.ivAppPackage.Size = new System.Drawing.Size(20, 23);
			this.ivAppPackage.TabIndex = 53;
			// 
			// ivAppActivity
			// 
			this.ivAppActivity.Location = new System.Drawing.Point(328, 206);
			this.ivAppActivity.Name = "indsertVarName3";
			this.ivAppActivity.Size = new System.Drawing.Size(20, 23);
			this.ivAppActivity.TabIndex = 54;
			// 
			// ivHost
			// 
			this.ivHost.Location = new System.Drawing.Point(328, 49);
			this.ivHost.Name = "insertVarName5";
			this.ivHost.Size = new System.Drawing.Size(20, 23);
			this.ivHost.TabIndex = 55;
			// 
			// ivPlatformVersion
			// 
			this.ivPlatformVersion.Location = new System.Drawing.Point(328, 144);
			this.ivPlatformVersion.Name = "insertVarName1";
			this.ivPlatformVersion.Size = new System.Drawing.Size(20, 23);
			this.ivPlatformVersion.TabIndex = 56;
			// 
			// lblConfigName
			// 
			this.lblConfigName.AutoSize = true;
			this.lblConfigName.Location = new System.Drawing.Point(40, 15);
			this.lblConfigName.Name = "label8";
			this.lblConfigName.Size = new System.Drawing.Size(53, 12);
			this.lblConfigName.TabIndex = 57;
			this.lblConfigName.Text = "配置名称";
			// 
			// tbConfigName
			// 
			this.tbConfigName.Location = new System.Drawing.Point(99, 12);
			this.tbConfigName.Name = "textBox7";
			this.tbConfigName.Size = new System.Drawing.Size(223, 21);
			this.tbConfigName.TabIndex = 46;
			// 
			// lblDefaultHost
			// 
			this.lblDefaultHost.AutoSize = true;
			this.lblDefaultHost.ForeColor = System.Drawing.Color.Green;
			this.lblDefaultHost.Location = new System.Drawing.Point(360, 16);
			this.lblDefaultHost.Name = "label20";
			this.lblDefaultHost.Size = new System.Drawing.Size(161, 12);
			this.lblDefaultHost.TabIndex = 68;
			this.lblDefaultHost.Text = "http://127.0.0.1:4723/wd/hub/";
			// 
			// llCopyHost
			// 
			this.llCopyHost.AutoSize = true;
			this.llCopyHost.Location = new System.Drawing.Point(360, 50);
			this.llCopyHost.Name = "linkLabel2";
			this.llCopyHost.Size = new System.Drawing.Size(59, 12);
			this.llCopyHost.TabIndex = 69;
			this.llCopyHost.TabStop = true;
			this.llCopyHost.Text = "复制到server";
			this.llCopyHost.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llCopyHost_LinkClicked);
			// 
			// llDownload
			// 
			this.llDownload.AutoSize = true;
			this.llDownload.Location = new System.Drawing.Point(409, 205);
			this.llDownload.Name = "linkLabel1";
			this.llDownload.Size = new System.Drawing.Size(89, 12);
			this.llDownload.TabIndex = 70;
			this.llDownload.TabStop = true;
			this.llDownload.Text = "下载支持上述平台";
			this.llDownload.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.llDownload_LinkClicked);
			// 
			// lblAppPackageHint
			// 
			this.lblAppPackageHint.AutoSize = true;
			this.lblAppPackageHint.ForeColor = System.Drawing.Color.Green;
			this.lblAppPackageHint.Location = new System.Drawing.Point(358, 177);
			this.lblAppPackageHint.Name = "输入脚本 间隔：100ms";
			this.lblAppPackageHint.Size = new System.Drawing.Size(29, 12);
			this.lblAppPackageHint.TabIndex = 68;
			this.lblAppPackageHint.Text = "参数:";
			this.lblAppPackageHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lblAppActivityHint
			// 
			this.lblAppActivityHint.AutoSize = true;
			this.lblAppActivityHint.ForeColor = System.Drawing.Color.Green;
			this.lblAppActivityHint.Location = new System.Drawing.Point(358, 206);
			this.lblAppActivityHint.Name = "label6";
			this.lblAppActivityHint.Size = new System.Drawing.Size(29, 12);
			this.lblAppActivityHint.TabIndex = 68;
			this.lblAppActivityHint.Text = "参数:";
			this.lblAppActivityHint.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// ConnectActivityPanel
			// 
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 12f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "手机连接器修改界面";
			this.scActivityUI.Panel1.ResumeLayout(false);
			this.scActivityUI.Panel1.PerformLayout();
			this.scActivityUI.Panel2.ResumeLayout(false);
			this.scActivityUI.Panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
			this.scActivityUI.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		#endregion

		//此窗口中需要用到的组件类
		private TextBox tbDeviceName;
		private InsertVarName ivDeviceName;
		private Label lblDeviceName;
		private TextBox tbPort;
		private InsertVarName ivPort;
		private TextBox tbAppActivity;
		private TextBox tbAppPackage;
		private TextBox tbPlatformVersion;
		private TextBox tbHost;
		/// <summary>
		/// The DropDownList style keeps Text either one of the two items or empty, which the
		/// Contains checks in SaveConnectActivity depend on.
		/// </summary>
		private ComboBox cbPhoneType;
		private Label lblPlatformVersion;
		private Label lblPort;
		private Label lblAppPackage;
		private Label lblHost;
		private Label lblAppActivity;
		private Label lblPhoneType;
		private InsertVarName ivAppPackage;
		private InsertVarName ivAppActivity;
		private InsertVarName ivHost;
		private InsertVarName ivPlatformVersion;
		private TextBox tbConfigName;
		private Label lblConfigName;
		private LinkLabel llCopyHost;
		private Label lblDefaultHost;
		private LinkLabel llDownload;
		private Label lblAppActivityHint;
		private Label lblAppPackageHint;
	}
}
