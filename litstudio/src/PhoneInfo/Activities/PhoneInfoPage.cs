/*
 * Edits an InfoActivity through a form: a combo box picks the phone configuration, four visible
 * radio buttons pick the InfoType, and a SelectVarName control holds the variable to save into.
 * SetActivity copies the activity's fields into the controls, and SaveToActivity, installed as the
 * SaveActivity delegate, copies them back. Each radio button change makes InfoTypeCheckedChanged
 * reset the flags passed to ShowVarName.
 */
namespace PhoneInfo.Activities
{
    using global::App.Startup;
    using global::litphone;
    using global::StringResources;
    using global::System;
    using global::System.ComponentModel;
    using global::System.Drawing;
    using global::System.Windows.Forms;

    internal class PhoneInfoPage : litsdk.ILitUI
    {
        /// <summary>
        /// Set by SetActivity and dereferenced by SaveToActivity, so SetActivity has to run before
        /// a save.
        /// </summary>
        private InfoActivity activity;

        private IContainer components;

        private Label lblPhoneHint;

        private ComboBox cbPhoneConfig;

        private Label lblPhone;

        private RadioButton rbTell;

        private RadioButton rbOption5;

        private RadioButton rbOption6;

        private RadioButton rbOption2;

        private RadioButton rbOption3;

        private RadioButton rbOption4;

        private RadioButton rbContact;

        private RadioButton rbSms;

        private RadioButton rbOption1;

        private RadioButton rbMail;

        private Label lblInfoType;

        private litsdk.SelectVarName svnSaveVar;

        private Label lblSaveVar;

        public PhoneInfoPage()
        {
            Bootstrapper.Initialize();
            // Must come before the following lines, which use cbPhoneConfig, svnSaveVar and the
            // Panel1 controls created here.
            InitializeComponent();
            PhoneLoad.SetComboBox(this.cbPhoneConfig);

            // Same flag pattern InfoTypeCheckedChanged uses for Tell or Contact, so the selector
            // starts in that mode before any button is checked.
            this.svnSaveVar.ShowVarName(false, false, true, false);
            // Hooks every RadioButton in Panel1, hidden option buttons included; labels and other
            // controls are skipped.
            foreach (var item in this.scActivityUI.Panel1.Controls)
            {
                if (!(item is RadioButton radioButton))
                {
                    continue;
                }

                radioButton.CheckedChanged += this.InfoTypeCheckedChanged;
            }

            this.SaveActivity = this.SaveToActivity;
        }

        private void InfoTypeCheckedChanged(object sender, EventArgs e)
        {
            // Reads the buttons' state instead of sender, so it gives the same result whichever
            // button raised the event. Mail, Sms or a hidden option gets the first pattern, and
            // Tell or Contact gets the second.
            if (!this.rbTell.Checked && !this.rbContact.Checked)
            {
                this.svnSaveVar.ShowVarName(true, false, false, false);
                return;
            }

            this.svnSaveVar.ShowVarName(false, false, true, false);
        }

        public override string ActivityType => StringTable.j4r2aovKf2(6440);

        public override void SetActivity(litsdk.Activity activity)
        {
            this.activity = activity as InfoActivity;
            this.cbPhoneConfig.Text = this.activity.PhoneConfigName;
            this.svnSaveVar.VarName = this.activity.SaveVarName;
            this.tbActivityName.Text = this.activity.Name;
            // An InfoType outside these four checks no button and leaves the earlier selection as
            // it was.
            switch (this.activity.InfoType)
            {
                case InfoType.Mail:
                    this.rbMail.Checked = true;
                    break;
                case InfoType.Tell:
                    this.rbTell.Checked = true;
                    break;
                case InfoType.Contact:
                    this.rbContact.Checked = true;
                    break;
                case InfoType.Sms:
                    this.rbSms.Checked = true;
                    break;
            }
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
            this.lblPhoneHint = new Label();
            this.cbPhoneConfig = new ComboBox();
            this.lblPhone = new Label();
            this.lblInfoType = new Label();
            this.rbMail = new RadioButton();
            this.rbOption1 = new RadioButton();
            this.rbSms = new RadioButton();
            this.rbContact = new RadioButton();
            this.rbOption4 = new RadioButton();
            this.rbOption3 = new RadioButton();
            this.rbOption2 = new RadioButton();
            this.rbOption6 = new RadioButton();
            this.rbOption5 = new RadioButton();
            this.rbTell = new RadioButton();
            this.lblSaveVar = new Label();
            this.svnSaveVar = new litsdk.SelectVarName();
            ((ISupportInitialize)(this.scActivityUI)).BeginInit();
            this.scActivityUI.Panel1.SuspendLayout();
            this.scActivityUI.Panel2.SuspendLayout();
            this.scActivityUI.SuspendLayout();
            this.SuspendLayout();
            // 
            // scActivityUI.Panel1
            // 
            this.scActivityUI.Panel1.Controls.Add(this.svnSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.rbTell);
            this.scActivityUI.Panel1.Controls.Add(this.rbOption5);
            this.scActivityUI.Panel1.Controls.Add(this.rbOption6);
            this.scActivityUI.Panel1.Controls.Add(this.rbOption2);
            this.scActivityUI.Panel1.Controls.Add(this.rbOption3);
            this.scActivityUI.Panel1.Controls.Add(this.rbOption4);
            this.scActivityUI.Panel1.Controls.Add(this.rbContact);
            this.scActivityUI.Panel1.Controls.Add(this.rbSms);
            this.scActivityUI.Panel1.Controls.Add(this.rbOption1);
            this.scActivityUI.Panel1.Controls.Add(this.rbMail);
            this.scActivityUI.Panel1.Controls.Add(this.lblPhoneHint);
            this.scActivityUI.Panel1.Controls.Add(this.cbPhoneConfig);
            this.scActivityUI.Panel1.Controls.Add(this.lblSaveVar);
            this.scActivityUI.Panel1.Controls.Add(this.lblInfoType);
            this.scActivityUI.Panel1.Controls.Add(this.lblPhone);
            // 
            // lblPhoneHint
            // 
            this.lblPhoneHint.AutoSize = true;
            this.lblPhoneHint.ForeColor = Color.Green;
            this.lblPhoneHint.Location = new Point(278, 27);
            this.lblPhoneHint.Name = StringTable.j4r2aovKf2(276);
            this.lblPhoneHint.Size = new Size(221, 12);
            this.lblPhoneHint.TabIndex = 56;
            this.lblPhoneHint.Text = StringTable.j4r2aovKf2(3966);
            // 
            // cbPhoneConfig
            // 
            this.cbPhoneConfig.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbPhoneConfig.FormattingEnabled = true;
            this.cbPhoneConfig.Location = new Point(83, 23);
            this.cbPhoneConfig.Name = StringTable.j4r2aovKf2(3694);
            this.cbPhoneConfig.Size = new Size(189, 20);
            this.cbPhoneConfig.TabIndex = 55;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new Point(22, 27);
            this.lblPhone.Name = StringTable.j4r2aovKf2(124);
            this.lblPhone.Size = new Size(53, 12);
            this.lblPhone.TabIndex = 54;
            this.lblPhone.Text = StringTable.j4r2aovKf2(3732);
            // 
            // lblInfoType
            // 
            this.lblInfoType.AutoSize = true;
            this.lblInfoType.Location = new Point(22, 61);
            this.lblInfoType.Name = StringTable.j4r2aovKf2(46);
            this.lblInfoType.Size = new Size(53, 12);
            this.lblInfoType.TabIndex = 54;
            this.lblInfoType.Text = StringTable.j4r2aovKf2(3268);
            // 
            // rbMail
            // 
            this.rbMail.AutoSize = true;
            this.rbMail.Location = new Point(83, 61);
            this.rbMail.Name = StringTable.j4r2aovKf2(6486);
            this.rbMail.Size = new Size(65, 16);
            this.rbMail.TabIndex = 57;
            this.rbMail.TabStop = true;
            this.rbMail.Text = StringTable.j4r2aovKf2(6504);
            this.rbMail.UseVisualStyleBackColor = true;
            // 
            // rbOption1
            // 
            this.rbOption1.AutoSize = true;
            this.rbOption1.Location = new Point(82, 96);
            this.rbOption1.Name = StringTable.j4r2aovKf2(6520);
            this.rbOption1.Size = new Size(95, 16);
            this.rbOption1.TabIndex = 58;
            this.rbOption1.TabStop = true;
            this.rbOption1.Text = StringTable.j4r2aovKf2(6520);
            this.rbOption1.UseVisualStyleBackColor = true;
            this.rbOption1.Visible = false;
            // 
            // rbSms
            // 
            this.rbSms.AutoSize = true;
            this.rbSms.Location = new Point(380, 63);
            this.rbSms.Name = StringTable.j4r2aovKf2(6548);
            this.rbSms.Size = new Size(71, 16);
            this.rbSms.TabIndex = 59;
            this.rbSms.TabStop = true;
            this.rbSms.Text = StringTable.j4r2aovKf2(6576);
            this.rbSms.UseVisualStyleBackColor = true;
            // 
            // rbContact
            // 
            this.rbContact.AutoSize = true;
            this.rbContact.Location = new Point(280, 63);
            this.rbContact.Name = StringTable.j4r2aovKf2(6588);
            this.rbContact.Size = new Size(71, 16);
            this.rbContact.TabIndex = 60;
            this.rbContact.TabStop = true;
            this.rbContact.Text = StringTable.j4r2aovKf2(6618);
            this.rbContact.UseVisualStyleBackColor = true;
            // 
            // rbOption4
            // 
            this.rbOption4.AutoSize = true;
            this.rbOption4.Location = new Point(376, 96);
            this.rbOption4.Name = StringTable.j4r2aovKf2(6630);
            this.rbOption4.Size = new Size(95, 16);
            this.rbOption4.TabIndex = 61;
            this.rbOption4.TabStop = true;
            this.rbOption4.Text = StringTable.j4r2aovKf2(6630);
            this.rbOption4.UseVisualStyleBackColor = true;
            this.rbOption4.Visible = false;
            // 
            // rbOption3
            // 
            this.rbOption3.AutoSize = true;
            this.rbOption3.Location = new Point(280, 96);
            this.rbOption3.Name = StringTable.j4r2aovKf2(6658);
            this.rbOption3.Size = new Size(95, 16);
            this.rbOption3.TabIndex = 62;
            this.rbOption3.TabStop = true;
            this.rbOption3.Text = StringTable.j4r2aovKf2(6658);
            this.rbOption3.UseVisualStyleBackColor = true;
            this.rbOption3.Visible = false;
            // 
            // rbOption2
            // 
            this.rbOption2.AutoSize = true;
            this.rbOption2.Location = new Point(177, 96);
            this.rbOption2.Name = StringTable.j4r2aovKf2(6686);
            this.rbOption2.Size = new Size(95, 16);
            this.rbOption2.TabIndex = 63;
            this.rbOption2.TabStop = true;
            this.rbOption2.Text = StringTable.j4r2aovKf2(6686);
            this.rbOption2.UseVisualStyleBackColor = true;
            this.rbOption2.Visible = false;
            // 
            // rbOption6
            // 
            this.rbOption6.AutoSize = true;
            this.rbOption6.Location = new Point(183, 132);
            this.rbOption6.Name = StringTable.j4r2aovKf2(6714);
            this.rbOption6.Size = new Size(95, 16);
            this.rbOption6.TabIndex = 64;
            this.rbOption6.TabStop = true;
            this.rbOption6.Text = StringTable.j4r2aovKf2(6714);
            this.rbOption6.UseVisualStyleBackColor = true;
            this.rbOption6.Visible = false;
            // 
            // rbOption5
            // 
            this.rbOption5.AutoSize = true;
            this.rbOption5.Location = new Point(82, 132);
            this.rbOption5.Name = StringTable.j4r2aovKf2(6742);
            this.rbOption5.Size = new Size(95, 16);
            this.rbOption5.TabIndex = 65;
            this.rbOption5.TabStop = true;
            this.rbOption5.Text = StringTable.j4r2aovKf2(6742);
            this.rbOption5.UseVisualStyleBackColor = true;
            this.rbOption5.Visible = false;
            // 
            // rbTell
            // 
            this.rbTell.AutoSize = true;
            this.rbTell.Location = new Point(181, 63);
            this.rbTell.Name = StringTable.j4r2aovKf2(6770);
            this.rbTell.Size = new Size(71, 16);
            this.rbTell.TabIndex = 66;
            this.rbTell.TabStop = true;
            this.rbTell.Text = StringTable.j4r2aovKf2(6802);
            this.rbTell.UseVisualStyleBackColor = true;
            // 
            // lblSaveVar
            // 
            this.lblSaveVar.AutoSize = true;
            this.lblSaveVar.Location = new Point(23, 172);
            this.lblSaveVar.Name = StringTable.j4r2aovKf2(74);
            this.lblSaveVar.Size = new Size(53, 12);
            this.lblSaveVar.TabIndex = 54;
            this.lblSaveVar.Text = StringTable.j4r2aovKf2(6814);
            // 
            // svnSaveVar
            // 
            this.svnSaveVar.Location = new Point(82, 167);
            this.svnSaveVar.Name = StringTable.j4r2aovKf2(1000);
            this.svnSaveVar.Size = new Size(153, 23);
            this.svnSaveVar.TabIndex = 67;
            this.svnSaveVar.VarName = "";
            // 
            // PhoneInfoPage
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Name = StringTable.j4r2aovKf2(6826);
            this.scActivityUI.Panel1.ResumeLayout(false);
            this.scActivityUI.Panel1.PerformLayout();
            this.scActivityUI.Panel2.ResumeLayout(false);
            this.scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize)(this.scActivityUI)).EndInit();
            this.scActivityUI.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void SaveToActivity()
        {
            this.activity.PhoneConfigName = this.cbPhoneConfig.Text;
            this.activity.SaveVarName = this.svnSaveVar.VarName;
            this.activity.Name = this.tbActivityName.Text;
            // The first checked button in this order wins. If none of the four is checked,
            // InfoType keeps its old value, but the name, configuration and variable are still
            // saved.
            if (this.rbMail.Checked) {
                this.activity.InfoType = InfoType.Mail;
                return;
            }

            if (this.rbTell.Checked) {
                this.activity.InfoType = InfoType.Tell;
                return;
            }

            if (this.rbContact.Checked) {
                this.activity.InfoType = InfoType.Contact;
                return;
            }

            if (!this.rbSms.Checked)
            {
                return;
            }

            this.activity.InfoType = InfoType.Sms;
        }
    }
}
