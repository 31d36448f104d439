/*
 * Edits a Redis activity through a form. SetActivity copies the activity's name, host, Redis type,
 * key, value variable, password and database number into the controls. OnSaveActivity, registered
 * in the constructor as the base class's save action, writes the control values back into the same
 * stored activity, so SetActivity has to run before any save. All six type radio buttons share one
 * CheckedChanged handler, which reconfigures the value-variable selector for the chosen type.
 */
using litsdk;
using StringResources;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RedisActivityUi
{
	internal class RedisActivityEditor : ILitUI
	{
		public RedisActivityEditor()
		{
			this.InitializeComponent();
			base.SaveActivity = new Action(this.OnSaveActivity);
			// Starts the selector in the same mode as the stack/queue branch of
			// rdoType_CheckedChanged; the handler replaces this setting once a type radio changes.
			this.selectVarName1.ShowVarName(true, true, false, false);
			this.insertVarName1.ShowVarName(true, false, true, this.txtHost);
			this.insertVarName2.ShowVarName(true, false, true, this.txtDatabaseNum);
			this.insertVarName3.ShowVarName(true, false, false, this.txtKey);
			this.insertVarName5.ShowVarName(true, false, false, this.txtPassword);
		}

		public override string ActivityType
		{
			get
			{
				return "redis";
			}
		}

		public override void SetActivity(Activity activity)
		{
			// Expects a litredis.RedisActivity; any other type makes the `as` cast yield null, and
			// the next line then throws.
			this.redisActivity = (activity as litredis.RedisActivity);
			this.tbActivityName.Text = this.redisActivity.Name;
			this.txtHost.Text = this.redisActivity.Host;
			// Setting Checked here raises rdoType_CheckedChanged, so the selector mode follows the
			// loaded type; a RedisType with no case leaves the radios as they were.
			switch (this.redisActivity.RedisType)
			{
			case litredis.RedisType.string_:
				this.rdoString.Checked = true;
				break;
			case litredis.RedisType.list:
				this.rdoList.Checked = true;
				break;
			case litredis.RedisType.list_stack:
				this.rdoListStack.Checked = true;
				break;
			case litredis.RedisType.list_queue:
				this.rdoListQueue.Checked = true;
				break;
			case litredis.RedisType.hash:
				this.rdoHash.Checked = true;
				break;
			case litredis.RedisType.zset:
				this.rdoZset.Checked = true;
				break;
			}
			this.txtKey.Text = this.redisActivity.Key;
			this.selectVarName1.VarName = this.redisActivity.ValueVarName;
			this.txtPassword.Text = this.redisActivity.Password;
			this.txtDatabaseNum.Text = this.redisActivity.DatabaseNum;
		}

		/// <summary>
		/// This handler runs for the radio being unchecked as well as the one being checked, so it
		/// reads the current radio states rather than using sender.
		/// </summary>
		private void rdoType_CheckedChanged(object sender, EventArgs e)
		{
			if (this.rdoListStack.Checked || this.rdoListQueue.Checked)
			{
				this.selectVarName1.ShowVarName(true, true, false, false);
				return;
			}
			this.selectVarName1.ShowVarName(true, false, false, false);
		}

		private void OnSaveActivity()
		{
			// If no radio is checked, RedisType keeps its previous value.
			if (this.rdoList.Checked)
			{
				this.redisActivity.RedisType = litredis.RedisType.list;
			}
			else if (this.rdoString.Checked)
			{
				this.redisActivity.RedisType = litredis.RedisType.string_;
			}
			else if (this.rdoListStack.Checked)
			{
				this.redisActivity.RedisType = litredis.RedisType.list_stack;
			}
			else if (this.rdoListQueue.Checked)
			{
				this.redisActivity.RedisType = litredis.RedisType.list_queue;
			}
			else if (this.rdoHash.Checked)
			{
				this.redisActivity.RedisType = litredis.RedisType.hash;
			}
			else if (this.rdoZset.Checked)
			{
				this.redisActivity.RedisType = litredis.RedisType.zset;
			}
			// Host is stored as typed, while the password, database number and key are trimmed;
			// DatabaseNum stays a string and is not parsed here.
			this.redisActivity.Host = this.txtHost.Text;
			this.redisActivity.Password = this.txtPassword.Text.Trim();
			this.redisActivity.DatabaseNum = this.txtDatabaseNum.Text.Trim();
			this.redisActivity.Key = this.txtKey.Text.Trim();
			this.redisActivity.ValueVarName = this.selectVarName1.VarName;
			this.redisActivity.Name = this.tbActivityName.Text;
		}

		private static string GetResourceString(int id)
		{
			return StringTable.GetString(id);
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
		/// label3, txtValue and insertVarName4 start hidden.
		/// </summary>
		private void InitializeComponent()
		{
			this.label1 = new Label();
			this.txtHost = new TextBox();
			this.insertVarName1 = new InsertVarName();
			this.label7 = new Label();
			this.label2 = new Label();
			this.label11 = new Label();
			this.txtKey = new TextBox();
			this.selectVarName1 = new SelectVarName();
			this.rdoString = new RadioButton();
			this.rdoList = new RadioButton();
			this.label8 = new Label();
			this.txtPassword = new TextBox();
			this.insertVarName5 = new InsertVarName();
			this.rdoListStack = new RadioButton();
			this.label3 = new Label();
			this.rdoListQueue = new RadioButton();
			this.rdoHash = new RadioButton();
			this.label5 = new Label();
			this.insertVarName2 = new InsertVarName();
			this.insertVarName3 = new InsertVarName();
			this.txtValue = new TextBox();
			this.insertVarName4 = new InsertVarName();
			this.rdoZset = new RadioButton();
			this.txtDatabaseNum = new TextBox();
			((ISupportInitialize)this.scActivityUI).BeginInit();
			this.scActivityUI.Panel1.SuspendLayout();
			this.scActivityUI.Panel2.SuspendLayout();
			this.scActivityUI.SuspendLayout();
			base.SuspendLayout();
			this.scActivityUI.Panel1.Controls.Add(this.insertVarName4);
			this.scActivityUI.Panel1.Controls.Add(this.insertVarName2);
			this.scActivityUI.Panel1.Controls.Add(this.insertVarName3);
			this.scActivityUI.Panel1.Controls.Add(this.insertVarName5);
			this.scActivityUI.Panel1.Controls.Add(this.rdoZset);
			this.scActivityUI.Panel1.Controls.Add(this.rdoHash);
			this.scActivityUI.Panel1.Controls.Add(this.rdoListQueue);
			this.scActivityUI.Panel1.Controls.Add(this.rdoListStack);
			this.scActivityUI.Panel1.Controls.Add(this.rdoList);
			this.scActivityUI.Panel1.Controls.Add(this.rdoString);
			this.scActivityUI.Panel1.Controls.Add(this.selectVarName1);
			this.scActivityUI.Panel1.Controls.Add(this.txtValue);
			this.scActivityUI.Panel1.Controls.Add(this.txtKey);
			this.scActivityUI.Panel1.Controls.Add(this.insertVarName1);
			this.scActivityUI.Panel1.Controls.Add(this.txtDatabaseNum);
			this.scActivityUI.Panel1.Controls.Add(this.txtPassword);
			this.scActivityUI.Panel1.Controls.Add(this.txtHost);
			this.scActivityUI.Panel1.Controls.Add(this.label11);
			this.scActivityUI.Panel1.Controls.Add(this.label3);
			this.scActivityUI.Panel1.Controls.Add(this.label2);
			this.scActivityUI.Panel1.Controls.Add(this.label7);
			this.scActivityUI.Panel1.Controls.Add(this.label5);
			this.scActivityUI.Panel1.Controls.Add(this.label8);
			this.scActivityUI.Panel1.Controls.Add(this.label1);
			this.label1.AutoSize = true;
			this.label1.Location = new Point(25, 49);
			this.label1.Name = "label1";
			this.label1.Size = new Size(65, 12);
			this.label1.TabIndex = 0;
			this.label1.Text = "Host:port";
			this.txtHost.Location = new Point(97, 45);
			this.txtHost.Name = "txtHost";
			this.txtHost.Size = new Size(370, 21);
			this.txtHost.TabIndex = 1;
			this.insertVarName1.Location = new Point(474, 48);
			this.insertVarName1.Name = GetResourceString(352);
			this.insertVarName1.Size = new Size(16, 16);
			this.insertVarName1.TabIndex = 2;
			this.label7.AutoSize = true;
			this.label7.Location = new Point(36, 14);
			this.label7.Name = "label7";
			this.label7.Size = new Size(53, 12);
			this.label7.TabIndex = 0;
			this.label7.Text = "Type:";
			this.txtDatabaseNum.Location = new Point(329, 85);
			this.txtDatabaseNum.Name = "txtDatabaseNum";
			this.txtDatabaseNum.Size = new Size(136, 21);
			this.txtDatabaseNum.TabIndex = 1;
			this.label2.AutoSize = true;
			this.label2.Location = new Point(60, 129);
			this.label2.Name = GetResourceString(100);
			this.label2.Size = new Size(29, 12);
			this.label2.TabIndex = 0;
			this.label2.Text = GetResourceString(3280);
			this.label11.AutoSize = true;
			this.label11.Location = new Point(291, 125);
			this.label11.Name = GetResourceString(124);
			this.label11.Size = new Size(29, 12);
			this.label11.TabIndex = 0;
			this.label11.Text = GetResourceString(3288);
			this.txtKey.Location = new Point(96, 124);
			this.txtKey.Name = GetResourceString(3296);
			this.txtKey.Size = new Size(116, 21);
			this.txtKey.TabIndex = 3;
			this.selectVarName1.Location = new Point(329, 122);
			this.selectVarName1.Name = GetResourceString(3310);
			this.selectVarName1.Size = new Size(161, 23);
			this.selectVarName1.TabIndex = 4;
			this.selectVarName1.VarName = "";
			this.rdoString.AutoSize = true;
			this.rdoString.Location = new Point(97, 13);
			this.rdoString.Name = GetResourceString(3342);
			this.rdoString.Size = new Size(41, 16);
			this.rdoString.TabIndex = 5;
			this.rdoString.TabStop = true;
			this.rdoString.Text = GetResourceString(3356);
			this.rdoString.UseVisualStyleBackColor = true;
			this.rdoString.CheckedChanged += new EventHandler(this.rdoType_CheckedChanged);
			this.rdoList.AutoSize = true;
			this.rdoList.Location = new Point(150, 13);
			this.rdoList.Name = GetResourceString(3366);
			this.rdoList.Size = new Size(41, 16);
			this.rdoList.TabIndex = 5;
			this.rdoList.TabStop = true;
			this.rdoList.Text = GetResourceString(3380);
			this.rdoList.UseVisualStyleBackColor = true;
			this.rdoList.CheckedChanged += new EventHandler(this.rdoType_CheckedChanged);
			this.label8.AutoSize = true;
			this.label8.Location = new Point(25, 88);
			this.label8.Name = GetResourceString(228);
			this.label8.Size = new Size(65, 12);
			this.label8.TabIndex = 0;
			this.label8.Text = GetResourceString(3390);
			this.txtPassword.Location = new Point(96, 83);
			this.txtPassword.Name = GetResourceString(188);
			this.txtPassword.Size = new Size(119, 21);
			this.txtPassword.TabIndex = 1;
			this.insertVarName5.Location = new Point(221, 86);
			this.insertVarName5.Name = GetResourceString(408);
			this.insertVarName5.Size = new Size(16, 16);
			this.insertVarName5.TabIndex = 6;
			this.rdoListStack.AutoSize = true;
			this.rdoListStack.Location = new Point(207, 13);
			this.rdoListStack.Name = GetResourceString(3404);
			this.rdoListStack.Size = new Size(53, 16);
			this.rdoListStack.TabIndex = 5;
			this.rdoListStack.TabStop = true;
			this.rdoListStack.Text = GetResourceString(3422);
			this.rdoListStack.UseVisualStyleBackColor = true;
			this.rdoListStack.CheckedChanged += new EventHandler(this.rdoType_CheckedChanged);
			this.label3.AutoSize = true;
			this.label3.Location = new Point(37, 170);
			this.label3.Name = GetResourceString(3436);
			this.label3.Size = new Size(53, 12);
			this.label3.TabIndex = 0;
			this.label3.Text = GetResourceString(244);
			this.label3.Visible = false;
			this.rdoListQueue.AutoSize = true;
			this.rdoListQueue.Location = new Point(280, 13);
			this.rdoListQueue.Name = GetResourceString(3458);
			this.rdoListQueue.Size = new Size(53, 16);
			this.rdoListQueue.TabIndex = 5;
			this.rdoListQueue.TabStop = true;
			this.rdoListQueue.Text = GetResourceString(3476);
			this.rdoListQueue.UseVisualStyleBackColor = true;
			this.rdoListQueue.CheckedChanged += new EventHandler(this.rdoType_CheckedChanged);
			this.rdoHash.AutoSize = true;
			this.rdoHash.Location = new Point(353, 13);
			this.rdoHash.Name = GetResourceString(3490);
			this.rdoHash.Size = new Size(47, 16);
			this.rdoHash.TabIndex = 5;
			this.rdoHash.TabStop = true;
			this.rdoHash.Text = GetResourceString(3506);
			this.rdoHash.UseVisualStyleBackColor = true;
			this.rdoHash.CheckedChanged += new EventHandler(this.rdoType_CheckedChanged);
			this.label5.AutoSize = true;
			this.label5.Location = new Point(278, 88);
			this.label5.Name = GetResourceString(432);
			this.label5.Size = new Size(41, 12);
			this.label5.TabIndex = 0;
			this.label5.Text = GetResourceString(1926);
			this.insertVarName2.Location = new Point(474, 88);
			this.insertVarName2.Name = GetResourceString(2244);
			this.insertVarName2.Size = new Size(16, 16);
			this.insertVarName2.TabIndex = 6;
			this.insertVarName3.Location = new Point(221, 125);
			this.insertVarName3.Name = GetResourceString(3518);
			this.insertVarName3.Size = new Size(16, 16);
			this.insertVarName3.TabIndex = 6;
			this.txtValue.Location = new Point(96, 166);
			this.txtValue.Multiline = true;
			this.txtValue.Name = GetResourceString(3532);
			this.txtValue.Size = new Size(368, 59);
			this.txtValue.TabIndex = 3;
			this.txtValue.Visible = false;
			this.insertVarName4.Location = new Point(470, 168);
			this.insertVarName4.Name = GetResourceString(3554);
			this.insertVarName4.Size = new Size(16, 16);
			this.insertVarName4.TabIndex = 6;
			this.insertVarName4.Visible = false;
			this.rdoZset.AutoSize = true;
			this.rdoZset.Location = new Point(418, 13);
			this.rdoZset.Name = GetResourceString(3576);
			this.rdoZset.Size = new Size(47, 16);
			this.rdoZset.TabIndex = 5;
			this.rdoZset.TabStop = true;
			this.rdoZset.Text = GetResourceString(3592);
			this.rdoZset.UseVisualStyleBackColor = true;
			this.rdoZset.CheckedChanged += new EventHandler(this.rdoType_CheckedChanged);
			base.AutoScaleDimensions = new SizeF(6f, 12f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.Name = "activity_def_redis";
			this.scActivityUI.Panel1.ResumeLayout(false);
			this.scActivityUI.Panel1.PerformLayout();
			this.scActivityUI.Panel2.ResumeLayout(false);
			this.scActivityUI.Panel2.PerformLayout();
			((ISupportInitialize)this.scActivityUI).EndInit();
			this.scActivityUI.ResumeLayout(false);
			base.ResumeLayout(false);
		}

		/// <summary>
		/// The activity being edited; SetActivity assigns it and OnSaveActivity writes into it.
		/// </summary>
		private litredis.RedisActivity redisActivity;

		private IContainer components;

		private Label label1;

		private InsertVarName insertVarName1;

		private TextBox txtHost;

		private SelectVarName selectVarName1;

		private TextBox txtKey;

		private Label label11;

		private Label label7;

		private InsertVarName insertVarName2;

		private RadioButton rdoListStack;

		private TextBox txtPassword;

		private Label label2;

		private InsertVarName insertVarName3;

		private RadioButton rdoListQueue;

		private RadioButton rdoHash;

		private RadioButton rdoList;

		private TextBox txtValue;

		private Label label8;

		private Label label3;

		private Label label5;

		private RadioButton rdoString;

		private TextBox txtDatabaseNum;

		private InsertVarName insertVarName4;

		private RadioButton rdoZset;

		private InsertVarName insertVarName5;
	}
}
