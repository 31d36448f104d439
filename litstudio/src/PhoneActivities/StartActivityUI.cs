/*
 * Edits one phone start-activity step through a form. SetActivity copies the step's phone
 * configuration name, app package, activity class, name and wait value into the controls.
 * saveSelf, which the constructor assigns to SaveActivity, writes them back into that same step
 * object. Two link labels ask the device of the selected configuration for its current package or
 * activity and put the answer in the matching text box. The step held in _act is the state shared
 * between loading and saving.
 */
using System;
using System.Text;

namespace PhoneActivities
{
    /// <summary>
    /// Editor panel for a litphone.StartActivity step; the host calls SaveActivity to copy the
    /// fields back into the step.
    /// </summary>
    class StartActivityUI : litsdk.ILitUI
    {
        /// <summary>
        /// The step being edited. saveSelf changes this instance in place, so the caller sees the
        /// edits on the object it passed to SetActivity.
        /// </summary>
        private litphone.StartActivity _act;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbClassName;
        private System.Windows.Forms.TextBox tbPackageName;
        private System.Windows.Forms.Label lb12;
        private System.Windows.Forms.Label lb16;
        private litsdk.InsertVarName btnClassName;
        private litsdk.InsertVarName btnPackageName;
        private System.Windows.Forms.ComboBox cbPhoneConfig;
        private System.Windows.Forms.Label lb11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.NumericUpDown nudSleep;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label2;

        public StartActivityUI()
        {
            InitializeComponent();
            // The list is filled before SetActivity assigns Text, because a DropDownList combo
            // only shows text that matches an item.
            litphone.PhoneLoad.SetComboBox(this.cbPhoneConfig);
            this.btnPackageName.ShowVarName(true, false, false, this.tbPackageName);
            this.btnClassName.ShowVarName(true,false,false, this.tbClassName);
            // Saving goes through this delegate, so without this assignment the edits would never
            // reach _act.
            SaveActivity = this.saveSelf;
        }

        #region ILitUI 成员

        public override string ActivityType
        {
            get { return ("LitPhone-StartActivity"); }
        }

        public override void SetActivity(litsdk.Activity act)
        {
            // The 'as' cast yields null for any other step type, so the next line would throw; act
            // must be a StartActivity.
            _act = (act as litphone.StartActivity);
            this.cbPhoneConfig.Text = _act.PhoneConfigName;
            this.tbPackageName.Text = _act.AppPackage;
            this.tbClassName.Text = _act.AppActivity;
            this.tbActivityName.Text = _act.Name;
            // NumericUpDown throws if Sleep is outside 0 to 1000000.
            this.nudSleep.Value = _act.Sleep;
        }
        #endregion

        private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // Text is empty when no configuration is selected.
            if(!string.IsNullOrEmpty(this.cbPhoneConfig.Text)){
                // A null phone is reported with a message box, and the package box is left
                // unchanged.
                var phone = litphone.PhoneLoad.GetPhone(this.cbPhoneConfig.Text);
                if (phone != null)
                {
                    // This replaces whatever the user typed with the package read from the device.
                    this.tbPackageName.Text = phone.GetCurrentPackage();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("连接获取设备信息，设置手机配置是否有误");
                }
            }
            else{
                System.Windows.Forms.MessageBox.Show("请选择手机配置");
            }
        }

        /// <summary>
        /// Does the same checks as linkLabel1_LinkClicked, but overwrites the activity class box
        /// with the device's current activity.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            if (!string.IsNullOrEmpty(this.cbPhoneConfig.Text))
            {
                var phone = litphone.PhoneLoad.GetPhone(this.cbPhoneConfig.Text);
                if (phone != null)
                {
                    this.tbClassName.Text = phone.GetCurrentActivity();
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("连接获取设备信息，设置手机配置是否有误");
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("请选择手机配置");
            }
        }

        #region 自己写的

        /// <summary>
        /// When disposing is false, the managed components are skipped and only the base class
        /// cleanup runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// Adds the controls to the first panel of the inherited split container. Layout is
        /// suspended during setup and resumed at the end, so positions are computed once. nudSleep
        /// is wrapped in BeginInit and EndInit, so its Maximum of 1000000 is in place before any
        /// Value is checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbClassName = new System.Windows.Forms.TextBox();
            this.tbPackageName = new System.Windows.Forms.TextBox();
            this.lb16 = new System.Windows.Forms.Label();
            this.lb12 = new System.Windows.Forms.Label();
            this.btnPackageName = new litsdk.InsertVarName();
            this.btnClassName = new litsdk.InsertVarName();
            this.cbPhoneConfig = new System.Windows.Forms.ComboBox();
            this.lb11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.nudSleep = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSleep)).BeginInit();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.nudSleep);
            this.scActivityUI.Panel1.Controls.Add(this.label2);
            this.scActivityUI.Panel1.Controls.Add(this.label18);
            this.scActivityUI.Panel1.Controls.Add(this.linkLabel2);
            this.scActivityUI.Panel1.Controls.Add(this.linkLabel1);
            this.scActivityUI.Panel1.Controls.Add(this.label1);
            this.scActivityUI.Panel1.Controls.Add(this.cbPhoneConfig);
            this.scActivityUI.Panel1.Controls.Add(this.lb11);
            this.scActivityUI.Panel1.Controls.Add(this.tbClassName);
            this.scActivityUI.Panel1.Controls.Add(this.tbPackageName);
            this.scActivityUI.Panel1.Controls.Add(this.lb16);
            this.scActivityUI.Panel1.Controls.Add(this.lb12);
            this.scActivityUI.Panel1.Controls.Add(this.btnPackageName);
            this.scActivityUI.Panel1.Controls.Add(this.btnClassName);
            // 
            // tbClassName
            // 
            this.tbClassName.Location = new System.Drawing.Point(96, 92);
            this.tbClassName.Name = "tbClassName";
            this.tbClassName.Size = new System.Drawing.Size(223, 21);
            this.tbClassName.TabIndex = 63;
            // 
            // tbPackageName
            // 
            this.tbPackageName.Location = new System.Drawing.Point(96, 61);
            this.tbPackageName.Name = "tbPackageName";
            this.tbPackageName.Size = new System.Drawing.Size(223, 21);
            this.tbPackageName.TabIndex = 62;
            // 
            // lb16
            // 
            this.lb16.AutoSize = true;
            this.lb16.Location = new System.Drawing.Point(24, 67);
            this.lb16.Name = "lb16";
            this.lb16.Size = new System.Drawing.Size(65, 12);
            this.lb16.TabIndex = 67;
            this.lb16.Text = "APP包名称：";
            // 
            // lb12
            // 
            this.lb12.AutoSize = true;
            this.lb12.Location = new System.Drawing.Point(19, 96);
            this.lb12.Name = "lb12";
            this.lb12.Size = new System.Drawing.Size(71, 12);
            this.lb12.TabIndex = 66;
            this.lb12.Text = "APP类名称：";
            // 
            // btnPackageName
            // 
            this.btnPackageName.Location = new System.Drawing.Point(325, 62);
            this.btnPackageName.Name = "btnPackageName";
            this.btnPackageName.Size = new System.Drawing.Size(20, 23);
            this.btnPackageName.TabIndex = 64;
            // 
            // btnClassName
            // 
            this.btnClassName.Location = new System.Drawing.Point(325, 94);
            this.btnClassName.Name = "btnClassName";
            this.btnClassName.Size = new System.Drawing.Size(20, 23);
            this.btnClassName.TabIndex = 65;
            // 
            // cbPhoneConfig
            // 
            this.cbPhoneConfig.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbPhoneConfig.FormattingEnabled = true;
            this.cbPhoneConfig.Location = new System.Drawing.Point(96, 24);
            this.cbPhoneConfig.Name = "cbPhoneConfig";
            this.cbPhoneConfig.Size = new System.Drawing.Size(223, 20);
            this.cbPhoneConfig.TabIndex = 69;
            // 
            // lb11
            // 
            this.lb11.AutoSize = true;
            this.lb11.Location = new System.Drawing.Point(36, 27);
            this.lb11.Name = "lb11";
            this.lb11.Size = new System.Drawing.Size(53, 12);
            this.lb11.TabIndex = 68;
            this.lb11.Text = "手机配置：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Green;
            this.label1.Location = new System.Drawing.Point(327, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(221, 12);
            this.label1.TabIndex = 70;
            this.label1.Text = "设置了手机配置，优先使用手机配置";
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(363, 64);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(77, 12);
            this.linkLabel1.TabIndex = 71;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "获取当前包名称";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(363, 96);
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.Size = new System.Drawing.Size(89, 12);
            this.linkLabel2.TabIndex = 71;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = "获取当前类名称";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // nudSleep
            // 
            this.nudSleep.Location = new System.Drawing.Point(94, 128);
            this.nudSleep.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.nudSleep.Name = "nudSleep";
            this.nudSleep.Size = new System.Drawing.Size(79, 21);
            this.nudSleep.TabIndex = 74;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Green;
            this.label2.Location = new System.Drawing.Point(184, 132);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(149, 12);
            this.label2.TabIndex = 73;
            this.label2.Text = StringResources.StringTable.GetString(4190);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(35, 130);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(53, 12);
            this.label18.TabIndex = 72;
            this.label18.Text = "等待秒数";
            // 
            // StartActivityUI
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "LitStartActivity";
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudSleep)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Requires SetActivity to have run first, since _act is only set there.
        /// </summary>
        private void saveSelf()
        {
            // Each field is trimmed, so leading and trailing spaces are not stored. If no
            // configuration is selected, the combo's Text is empty, so an empty configuration name
            // is saved.
            this._act.PhoneConfigName = this.cbPhoneConfig.Text.Trim();
            this._act.AppPackage = this.tbPackageName.Text.Trim();
            this._act.AppActivity = this.tbClassName.Text.Trim();
            // The step name comes from a box the base panel provides, not from a control created
            // in InitializeComponent.
            this._act.Name = this.tbActivityName.Text.Trim();
            // The control has no decimal places and a maximum of 1000000, so the int cast loses
            // nothing.
            this._act.Sleep = (int)this.nudSleep.Value;
        }

        #endregion

    }
}
