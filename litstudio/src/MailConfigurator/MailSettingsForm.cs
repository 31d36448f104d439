/*
 * A dialog for editing named mail account settings, saved through the design activity context. The
 * list on the left is filled with the stored config names when the form loads and again after each
 * save. Picking a name copies that config into the fields, and the New link fills them from a
 * default config. Save reads the fields into a MailConfig, rejects the first empty text value,
 * then stores it. Test builds a config the same way and runs its connection test on a background
 * thread, keeping the Test button disabled until the worker re-enables it on the UI thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using StringResources;

namespace MailConfigurator
{
	internal class MailSettingsForm : Form
	{
		public MailSettingsForm()
		{
			this.InitializeComponent();
			this.insertUserNameVar.ShowVarName(true, false, false, this.userNameTextBox);
			// Removes the third entry added in InitializeComponent, leaving two choices at indexes
			// 0 and 1. GetMailConfig turns the selected index straight into an enum member, so the
			// entry order has to line up with the MailType values.
			this.mailTypeComboBox.Items.Remove(StringTable.j4r2aovKf2(9554));
			this.insertPasswordVar.ShowVarName(true, false, false, this.passwordTextBox);
			this.insertPop3HostVar.ShowVarName(true, false, false, this.pop3HostTextBox);
			this.insertSmtpHostVar.ShowVarName(true, false, false, this.smtpHostTextBox);
		}

		/// <summary>
		/// The checks run in field order, and only the first empty value is reported, in a message
		/// box. Name, user name, password and SMTP host are trimmed first, so a value of only
		/// spaces counts as empty for them. The ports and the POP3/IMAP host are not trimmed, so
		/// spaces pass the check.
		/// </summary>
		private void SaveButton_Click(object sender, EventArgs e)
		{
			try
			{
				litmail.MailConfig mailConfig = this.GetMailConfig();
				litsdk.ActivityContext desingActivityContext = litsdk.API.GetDesignActivityContext();
				if (string.IsNullOrEmpty(mailConfig.Name))
				{
					throw new Exception(StringTable.j4r2aovKf2(9574));
				}
				if (string.IsNullOrEmpty(mailConfig.UserName))
				{
					throw new Exception(StringTable.j4r2aovKf2(1530));
				}
				if (string.IsNullOrEmpty(mailConfig.Password))
				{
					throw new Exception(StringTable.j4r2aovKf2(1548));
				}
				if (string.IsNullOrEmpty(mailConfig.SMTPHost))
				{
					throw new Exception(StringTable.j4r2aovKf2(9592));
				}
				if (string.IsNullOrEmpty(mailConfig.SMTPPort))
				{
					throw new Exception(StringTable.j4r2aovKf2(9622));
				}
				if (string.IsNullOrEmpty(mailConfig.Pop3IMAPEXHost))
				{
					throw new Exception(StringTable.j4r2aovKf2(9650));
				}
				if (string.IsNullOrEmpty(mailConfig.Pop3IMAPPort))
				{
					throw new Exception(StringTable.j4r2aovKf2(9686));
				}
				litmail.MailConfig.SetMailConfig(desingActivityContext, mailConfig);
				// Rebuilding the list makes a newly saved name appear right away.
				this.LoadConfigList();
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message, StringTable.j4r2aovKf2(1448));
			}
		}

		/// <summary>
		/// Builds a new MailConfig from the current field values and does no validation; callers
		/// check the values themselves.
		/// </summary>
		private litmail.MailConfig GetMailConfig()
		{
			litmail.MailConfig mailConfig = new litmail.MailConfig();
			mailConfig.Name = this.nameTextBox.Text.Trim();
			mailConfig.Pop3IMAPEXHost = this.pop3HostTextBox.Text;
			mailConfig.SMTPHost = this.smtpHostTextBox.Text.Trim();
			mailConfig.Password = this.passwordTextBox.Text.Trim();
			mailConfig.Pop3IMAPPort = this.pop3PortTextBox.Text;
			mailConfig.UserName = this.userNameTextBox.Text.Trim();
			mailConfig.Pop3IMAPSSL = this.pop3SslCheckBox.Checked;
			mailConfig.SMTPPort = this.smtpPortTextBox.Text;
			mailConfig.SMTPSSL = this.smtpSslCheckBox.Checked;
			mailConfig.STARTTLS = this.startTlsCheckBox.Checked;
			// The index picks the enum member by its underlying value; an index of 1 gives
			// whichever MailType member has value 1. With no selection (index -1), GetEnumName
			// returns null and Enum.Parse throws, which SaveButton_Click catches and shows.
			mailConfig.MailType = (litmail.MailType)Enum.Parse(typeof(litmail.MailType), typeof(litmail.MailType).GetEnumName(this.mailTypeComboBox.SelectedIndex));
			return mailConfig;
		}

		/// <summary>
		/// Clears the list and adds names in the order GetMailConfigs returns them, so any
		/// selection in the list is lost.
		/// </summary>
		private void LoadConfigList()
		{
			this.configListBox.Items.Clear();
			foreach (litmail.MailConfig mailConfig in litmail.MailConfig.GetMailConfigs(litsdk.API.GetDesignActivityContext()))
			{
				this.configListBox.Items.Add(mailConfig.Name);
			}
		}

		/// <summary>
		/// The worker carries copies of the form and config references onto the new thread. The
		/// button is disabled before the thread starts, so a second test can't begin until the
		/// worker's Invoke re-enables it.
		/// </summary>
		private void TestButton_Click(object sender, EventArgs e)
		{
			ConnectionTestWorker worker = new ConnectionTestWorker();
			worker.form = this;
			worker.config = this.GetMailConfig();
			litsdk.API.GetDesignActivityContext();
			this.testButton.Enabled = false;
			new Thread(new ThreadStart(worker.RunConnectionTest)).Start();
		}

		private void ConfigListBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Empty text means nothing is selected; a name with no stored config leaves the fields
			// as they are.
			if (string.IsNullOrEmpty(this.configListBox.Text))
			{
				return;
			}
			litmail.MailConfig mailConfig = litmail.MailConfig.GetMailConfig(litsdk.API.GetDesignActivityContext(), this.configListBox.Text);
			if (mailConfig == null)
			{
				return;
			}
			this.ShowMailConfig(mailConfig);
		}

		private void LoadLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Calls the selection handler again to reload the selected config, replacing any
			// unsaved edits in the fields.
			this.ConfigListBox_SelectedIndexChanged(null, null);
		}

		private void NewLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			this.ShowMailConfig(new litmail.MailConfig());
		}

		private void ShowMailConfig(litmail.MailConfig mailConfig)
		{
			this.nameTextBox.Text = mailConfig.Name;
			// A MailType that matches none of these three branches leaves the combo selection
			// unchanged. When the index does change, MailTypeComboBox_SelectedIndexChanged runs
			// and updates the host label.
			if (mailConfig.MailType == litmail.MailType.Pop3)
			{
				this.mailTypeComboBox.SelectedIndex = 0;
			}
			else if (mailConfig.MailType == litmail.MailType.IMAPEX)
			{
				this.mailTypeComboBox.SelectedIndex = 1;
			}
			else if (mailConfig.MailType == litmail.MailType.Unknow)
			{
				this.mailTypeComboBox.SelectedIndex = 2;
			}
			this.userNameTextBox.Text = mailConfig.UserName;
			this.passwordTextBox.Text = mailConfig.Password;
			this.pop3HostTextBox.Text = mailConfig.Pop3IMAPEXHost;
			this.pop3SslCheckBox.Checked = mailConfig.Pop3IMAPSSL;
			this.pop3PortTextBox.Text = mailConfig.Pop3IMAPPort;
			this.smtpHostTextBox.Text = mailConfig.SMTPHost;
			this.smtpSslCheckBox.Checked = mailConfig.SMTPSSL;
			this.smtpPortTextBox.Text = mailConfig.SMTPPort;
			this.startTlsCheckBox.Checked = mailConfig.STARTTLS;
		}

		private void DeleteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (string.IsNullOrEmpty(this.configListBox.Text))
			{
				return;
			}
			List<litmail.MailConfig> mailConfigs = litmail.MailConfig.GetMailConfigs(litsdk.API.GetDesignActivityContext());
			// Matches by exact name against the text selected in the list box, and only the first
			// match is removed.
			int index = mailConfigs.FindIndex((litmail.MailConfig t) => t.Name == this.configListBox.Text);
			if (index > -1)
			{
				mailConfigs.RemoveAt(index);
			}
			this.LoadConfigList();
		}

		private void MailTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			string text = this.mailTypeComboBox.Text;
			// Only the first two combo entries change the host label; any other text leaves it as
			// it was.
			if (text == StringTable.j4r2aovKf2(9722))
			{
				this.pop3HostLabel.Text = StringTable.j4r2aovKf2(9746);
				return;
			}
			if (text == StringTable.j4r2aovKf2(9734))
			{
				this.pop3HostLabel.Text = StringTable.j4r2aovKf2(9762);
			}
		}

		private void MailSettingsForm_Load(object sender, EventArgs e)
		{
			this.LoadConfigList();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (this.components != null)
				{
					this.components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.configListBox = new ListBox();
			this.saveButton = new Button();
			this.testButton = new Button();
			this.newLinkLabel = new LinkLabel();
			this.loadLinkLabel = new LinkLabel();
			this.deleteLinkLabel = new LinkLabel();
			this.passwordTextBox = new TextBox();
			this.userNameTextBox = new TextBox();
			this.smtpHostTextBox = new TextBox();
			this.mailTypeComboBox = new ComboBox();
			this.smtpHostLabel = new Label();
			this.pop3PortLabel = new Label();
			this.userNameLabel = new Label();
			this.pop3HostLabel = new Label();
			this.passwordLabel = new Label();
			this.mailTypeLabel = new Label();
			this.nameLabel = new Label();
			this.nameTextBox = new TextBox();
			this.pop3PortTextBox = new TextBox();
			this.pop3HostTextBox = new TextBox();
			this.insertPasswordVar = new litsdk.InsertVarName();
			this.insertPop3HostVar = new litsdk.InsertVarName();
			this.insertSmtpHostVar = new litsdk.InsertVarName();
			this.insertUserNameVar = new litsdk.InsertVarName();
			this.pop3SslCheckBox = new CheckBox();
			this.smtpSslCheckBox = new CheckBox();
			this.smtpPortTextBox = new TextBox();
			this.smtpPortLabel = new Label();
			this.startTlsCheckBox = new CheckBox();
			base.SuspendLayout();
			this.configListBox.FormattingEnabled = true;
			this.configListBox.ItemHeight = 12;
			this.configListBox.Location = new Point(19, 21);
			this.configListBox.Name = StringTable.j4r2aovKf2(9780);
			this.configListBox.Size = new Size(111, 220);
			this.configListBox.TabIndex = 18;
			this.configListBox.SelectedIndexChanged += new EventHandler(this.ConfigListBox_SelectedIndexChanged);
			this.saveButton.Location = new Point(344, 254);
			this.saveButton.Name = StringTable.j4r2aovKf2(1632);
			this.saveButton.Size = new Size(75, 23);
			this.saveButton.TabIndex = 9;
			this.saveButton.Text = StringTable.j4r2aovKf2(1650);
			this.saveButton.UseVisualStyleBackColor = true;
			this.saveButton.Click += new EventHandler(this.SaveButton_Click);
			this.testButton.Location = new Point(252, 254);
			this.testButton.Name = StringTable.j4r2aovKf2(1658);
			this.testButton.Size = new Size(75, 23);
			this.testButton.TabIndex = 8;
			this.testButton.Text = StringTable.j4r2aovKf2(1676);
			this.testButton.UseVisualStyleBackColor = true;
			this.testButton.Click += new EventHandler(this.TestButton_Click);
			this.newLinkLabel.AutoSize = true;
			this.newLinkLabel.Location = new Point(18, 257);
			this.newLinkLabel.Name = StringTable.j4r2aovKf2(1684);
			this.newLinkLabel.Size = new Size(29, 12);
			this.newLinkLabel.TabIndex = 20;
			this.newLinkLabel.TabStop = true;
			this.newLinkLabel.Text = StringTable.j4r2aovKf2(1700);
			this.newLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.NewLinkLabel_LinkClicked);
			this.loadLinkLabel.AutoSize = true;
			this.loadLinkLabel.Location = new Point(58, 257);
			this.loadLinkLabel.Name = StringTable.j4r2aovKf2(1708);
			this.loadLinkLabel.Size = new Size(29, 12);
			this.loadLinkLabel.TabIndex = 20;
			this.loadLinkLabel.TabStop = true;
			this.loadLinkLabel.Text = StringTable.j4r2aovKf2(1726);
			this.loadLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.LoadLinkLabel_LinkClicked);
			this.deleteLinkLabel.AutoSize = true;
			this.deleteLinkLabel.Location = new Point(100, 257);
			this.deleteLinkLabel.Name = StringTable.j4r2aovKf2(1360);
			this.deleteLinkLabel.Size = new Size(29, 12);
			this.deleteLinkLabel.TabIndex = 20;
			this.deleteLinkLabel.TabStop = true;
			this.deleteLinkLabel.Text = StringTable.j4r2aovKf2(1734);
			this.deleteLinkLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.DeleteLinkLabel_LinkClicked);
			this.passwordTextBox.Location = new Point(214, 122);
			this.passwordTextBox.Name = StringTable.j4r2aovKf2(188);
			this.passwordTextBox.Size = new Size(223, 21);
			this.passwordTextBox.TabIndex = 6;
			this.userNameTextBox.Location = new Point(214, 91);
			this.userNameTextBox.Name = StringTable.j4r2aovKf2(164);
			this.userNameTextBox.Size = new Size(223, 21);
			this.userNameTextBox.TabIndex = 5;
			this.smtpHostTextBox.Location = new Point(214, 190);
			this.smtpHostTextBox.Name = StringTable.j4r2aovKf2(9812);
			this.smtpHostTextBox.Size = new Size(124, 21);
			this.smtpHostTextBox.TabIndex = 2;
			this.mailTypeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.mailTypeComboBox.FormattingEnabled = true;
			this.mailTypeComboBox.Items.AddRange(new object[]
			{
				StringTable.j4r2aovKf2(9722),
				StringTable.j4r2aovKf2(9734),
				StringTable.j4r2aovKf2(9554)
			});
			this.mailTypeComboBox.Location = new Point(214, 56);
			this.mailTypeComboBox.Name = StringTable.j4r2aovKf2(9836);
			this.mailTypeComboBox.Size = new Size(223, 20);
			this.mailTypeComboBox.TabIndex = 1;
			this.mailTypeComboBox.SelectedIndexChanged += new EventHandler(this.MailTypeComboBox_SelectedIndexChanged);
			this.smtpHostLabel.AutoSize = true;
			this.smtpHostLabel.Location = new Point(145, 194);
			this.smtpHostLabel.Name = StringTable.j4r2aovKf2(432);
			this.smtpHostLabel.Size = new Size(65, 12);
			this.smtpHostLabel.TabIndex = 30;
			this.smtpHostLabel.Text = StringTable.j4r2aovKf2(9862);
			this.pop3PortLabel.AutoSize = true;
			this.pop3PortLabel.Location = new Point(411, 160);
			this.pop3PortLabel.Name = StringTable.j4r2aovKf2(1936);
			this.pop3PortLabel.Size = new Size(29, 12);
			this.pop3PortLabel.TabIndex = 31;
			this.pop3PortLabel.Text = StringTable.j4r2aovKf2(140);
			this.userNameLabel.AutoSize = true;
			this.userNameLabel.Location = new Point(158, 95);
			this.userNameLabel.Name = StringTable.j4r2aovKf2(1952);
			this.userNameLabel.Size = new Size(53, 12);
			this.userNameLabel.TabIndex = 29;
			this.userNameLabel.Text = StringTable.j4r2aovKf2(9880);
			this.pop3HostLabel.AutoSize = true;
			this.pop3HostLabel.Location = new Point(151, 161);
			this.pop3HostLabel.Name = StringTable.j4r2aovKf2(9892);
			this.pop3HostLabel.Size = new Size(59, 12);
			this.pop3HostLabel.TabIndex = 28;
			this.pop3HostLabel.Text = StringTable.j4r2aovKf2(9746);
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new Point(179, 126);
			this.passwordLabel.Name = StringTable.j4r2aovKf2(2000);
			this.passwordLabel.Size = new Size(29, 12);
			this.passwordLabel.TabIndex = 27;
			this.passwordLabel.Text = StringTable.j4r2aovKf2(116);
			this.mailTypeLabel.AutoSize = true;
			this.mailTypeLabel.Location = new Point(158, 59);
			this.mailTypeLabel.Name = StringTable.j4r2aovKf2(2018);
			this.mailTypeLabel.Size = new Size(53, 12);
			this.mailTypeLabel.TabIndex = 26;
			this.mailTypeLabel.Text = StringTable.j4r2aovKf2(9908);
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new Point(158, 27);
			this.nameLabel.Name = StringTable.j4r2aovKf2(2152);
			this.nameLabel.Size = new Size(53, 12);
			this.nameLabel.TabIndex = 26;
			this.nameLabel.Text = StringTable.j4r2aovKf2(2168);
			this.nameTextBox.Location = new Point(214, 23);
			this.nameTextBox.Name = StringTable.j4r2aovKf2(2180);
			this.nameTextBox.Size = new Size(223, 21);
			this.nameTextBox.TabIndex = 0;
			this.pop3PortTextBox.Location = new Point(441, 156);
			this.pop3PortTextBox.Name = StringTable.j4r2aovKf2(9920);
			this.pop3PortTextBox.Size = new Size(30, 21);
			this.pop3PortTextBox.TabIndex = 3;
			this.pop3PortTextBox.Text = StringTable.j4r2aovKf2(9952);
			this.pop3HostTextBox.Location = new Point(214, 157);
			this.pop3HostTextBox.Name = StringTable.j4r2aovKf2(9962);
			this.pop3HostTextBox.Size = new Size(124, 21);
			this.pop3HostTextBox.TabIndex = 7;
			this.insertPasswordVar.Location = new Point(451, 122);
			this.insertPasswordVar.Name = StringTable.j4r2aovKf2(2220);
			this.insertPasswordVar.Size = new Size(20, 23);
			this.insertPasswordVar.TabIndex = 12;
			this.insertPop3HostVar.Location = new Point(344, 157);
			this.insertPop3HostVar.Name = StringTable.j4r2aovKf2(9994);
			this.insertPop3HostVar.Size = new Size(20, 23);
			this.insertPop3HostVar.TabIndex = 13;
			this.insertSmtpHostVar.Location = new Point(344, 190);
			this.insertSmtpHostVar.Name = StringTable.j4r2aovKf2(10026);
			this.insertSmtpHostVar.Size = new Size(20, 23);
			this.insertSmtpHostVar.TabIndex = 14;
			this.insertUserNameVar.Location = new Point(451, 95);
			this.insertUserNameVar.Name = StringTable.j4r2aovKf2(2284);
			this.insertUserNameVar.Size = new Size(20, 23);
			this.insertUserNameVar.TabIndex = 15;
			this.pop3SslCheckBox.AutoSize = true;
			this.pop3SslCheckBox.Location = new Point(370, 159);
			this.pop3SslCheckBox.Name = StringTable.j4r2aovKf2(10050);
			this.pop3SslCheckBox.Size = new Size(42, 16);
			this.pop3SslCheckBox.TabIndex = 43;
			this.pop3SslCheckBox.Text = StringTable.j4r2aovKf2(10080);
			this.pop3SslCheckBox.UseVisualStyleBackColor = true;
			this.smtpSslCheckBox.AutoSize = true;
			this.smtpSslCheckBox.Location = new Point(370, 194);
			this.smtpSslCheckBox.Name = StringTable.j4r2aovKf2(10090);
			this.smtpSslCheckBox.Size = new Size(42, 16);
			this.smtpSslCheckBox.TabIndex = 46;
			this.smtpSslCheckBox.Text = StringTable.j4r2aovKf2(10080);
			this.smtpSslCheckBox.UseVisualStyleBackColor = true;
			this.smtpPortTextBox.Location = new Point(441, 191);
			this.smtpPortTextBox.Name = StringTable.j4r2aovKf2(10112);
			this.smtpPortTextBox.Size = new Size(30, 21);
			this.smtpPortTextBox.TabIndex = 44;
			this.smtpPortTextBox.Text = StringTable.j4r2aovKf2(9952);
			this.smtpPortLabel.AutoSize = true;
			this.smtpPortLabel.Location = new Point(411, 195);
			this.smtpPortLabel.Name = StringTable.j4r2aovKf2(46);
			this.smtpPortLabel.Size = new Size(29, 12);
			this.smtpPortLabel.TabIndex = 45;
			this.smtpPortLabel.Text = StringTable.j4r2aovKf2(140);
			this.startTlsCheckBox.AutoSize = true;
			this.startTlsCheckBox.Location = new Point(214, 224);
			this.startTlsCheckBox.Name = StringTable.j4r2aovKf2(10136);
			this.startTlsCheckBox.Size = new Size(228, 16);
			this.startTlsCheckBox.TabIndex = 47;
			this.startTlsCheckBox.Text = StringTable.j4r2aovKf2(10160);
			this.startTlsCheckBox.UseVisualStyleBackColor = true;
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			base.ClientSize = new Size(497, 289);
			base.Controls.Add(this.startTlsCheckBox);
			base.Controls.Add(this.smtpSslCheckBox);
			base.Controls.Add(this.smtpPortTextBox);
			base.Controls.Add(this.smtpPortLabel);
			base.Controls.Add(this.pop3SslCheckBox);
			base.Controls.Add(this.pop3PortTextBox);
			base.Controls.Add(this.pop3HostTextBox);
			base.Controls.Add(this.passwordTextBox);
			base.Controls.Add(this.userNameTextBox);
			base.Controls.Add(this.nameTextBox);
			base.Controls.Add(this.smtpHostTextBox);
			base.Controls.Add(this.mailTypeComboBox);
			base.Controls.Add(this.smtpHostLabel);
			base.Controls.Add(this.pop3PortLabel);
			base.Controls.Add(this.userNameLabel);
			base.Controls.Add(this.pop3HostLabel);
			base.Controls.Add(this.passwordLabel);
			base.Controls.Add(this.nameLabel);
			base.Controls.Add(this.mailTypeLabel);
			base.Controls.Add(this.deleteLinkLabel);
			base.Controls.Add(this.loadLinkLabel);
			base.Controls.Add(this.newLinkLabel);
			base.Controls.Add(this.testButton);
			base.Controls.Add(this.saveButton);
			base.Controls.Add(this.configListBox);
			base.Controls.Add(this.insertPasswordVar);
			base.Controls.Add(this.insertPop3HostVar);
			base.Controls.Add(this.insertSmtpHostVar);
			base.Controls.Add(this.insertUserNameVar);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			this.Name = StringTable.j4r2aovKf2(10206);
			base.ShowIcon = false;
			base.StartPosition = FormStartPosition.CenterParent;
			this.Text = StringTable.j4r2aovKf2(10236);
			base.Load += new EventHandler(this.MailSettingsForm_Load);
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private IContainer components;

		private litsdk.InsertVarName insertPasswordVar;

		private litsdk.InsertVarName insertPop3HostVar;

		private litsdk.InsertVarName insertSmtpHostVar;

		private litsdk.InsertVarName insertUserNameVar;

		private ListBox configListBox;

		private Button saveButton;

		private Button testButton;

		private LinkLabel newLinkLabel;

		private LinkLabel loadLinkLabel;

		private LinkLabel deleteLinkLabel;

		private TextBox passwordTextBox;

		private TextBox userNameTextBox;

		private TextBox smtpHostTextBox;

		private ComboBox mailTypeComboBox;

		private Label smtpHostLabel;

		private Label pop3PortLabel;

		private Label userNameLabel;

		private Label pop3HostLabel;

		private Label passwordLabel;

		private Label mailTypeLabel;

		private Label nameLabel;

		private TextBox nameTextBox;

		private TextBox pop3PortTextBox;

		private TextBox pop3HostTextBox;

		private CheckBox pop3SslCheckBox;

		private CheckBox smtpSslCheckBox;

		private TextBox smtpPortTextBox;

		private Label smtpPortLabel;

		private CheckBox startTlsCheckBox;

		/// <summary>
		/// Holds the config and the form so the connection test can run off the UI thread and then
		/// report back to it.
		/// </summary>
		private sealed class ConnectionTestWorker
		{
			public litmail.MailConfig config;

			public MailSettingsForm form;

			public EventHandler onCompleted;

			internal void RunConnectionTest()
			{
				try
				{
					this.config.TestConnect();
					// These message boxes are shown from the worker thread, not the form's thread.
					MessageBox.Show(StringTable.j4r2aovKf2(16864));
				}
				catch (Exception ex)
				{
					MessageBox.Show(ex.Message + ex.StackTrace, StringTable.j4r2aovKf2(1448));
				}
				finally
				{
					try
					{
						// Invoke runs EnableTestButton on the form's UI thread, because controls
						// may only be changed on the thread that created them. The delegate is
						// built once and kept in onCompleted. The empty catch stops an Invoke
						// failure, such as one after the form has closed, from ending the worker
						// thread with an exception.
						this.form.Invoke(this.onCompleted ?? (this.onCompleted = new EventHandler(this.EnableTestButton)));
					}
					catch
					{
					}
				}
			}

			internal void EnableTestButton(object sender, EventArgs e)
			{
				this.form.testButton.Enabled = true;
			}
		}
	}
}
