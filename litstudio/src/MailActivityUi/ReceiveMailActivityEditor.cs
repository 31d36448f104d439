/*
 * Edits a receive-mail activity by copying its fields into the controls and back again.
 * SetActivity fills the controls from the activity it is given and keeps it in m_activity, and the
 * SaveActivity delegate set in the constructor writes the controls back into that same object, so
 * SetActivity must run before any save. The config list is filled from the design context's mail
 * configs when the editor is built, and again whenever the settings dialog changes them.
 */
namespace MailActivityUi
{
    internal partial class ReceiveMailActivityEditor : litsdk.ILitUI
    {
        private litmail.ReceiveMailActivity m_activity;

        public ReceiveMailActivityEditor()
        {
            InitializeComponent();

            // Each insert button is bound to the text box beside it as its target.
            this.insertBodyVar.ShowVarName(true, false, false, this.tbBodyContains);
            
            this.insertLaterThanVar.ShowVarName(true, false, false, this.tbLaterThan);
            
            this.insertSubjectVar.ShowVarName(true, false, false, this.tbSubjectContains);
            this.insertSenderVar.ShowVarName(true, false, false, this.tbSenderContains);
            svAttachments.ShowVarName(true, true, false, false);
            svBody.ShowVarName(true, false, false, false);
            svSender.ShowVarName(true, false, false, false);
            svSubject.ShowVarName(true, false, false, false);
            svAllMail.ShowVarName(false, false, false, true);
            // Moving the all-mail picker and its label onto the subject picker's spot lets them
            // fill the slot the subject picker leaves when save-all hides it.
            lblAllMail.Location = lblSubject.Location;
            this.svAllMail.Location = this.svSubject.Location;

            // Reads every control back into m_activity, including the editor's name box, so it
            // needs SetActivity to have assigned the activity first.
            this.SaveActivity = () =>
            {
                m_activity.SenderContains = tbSenderContains.Text;
                m_activity.BodyContains = tbBodyContains.Text;
                m_activity.SubjectContains = tbSubjectContains.Text;
                m_activity.LaterThan = tbLaterThan.Text;

                m_activity.ConfigName = cbConfigName.Text;
                m_activity.VarSender = svSender.VarName;
                m_activity.VarSubject = svSubject.VarName;
                m_activity.VarBody = svBody.VarName;
                m_activity.VarAttachments = svAttachments.VarName;
                m_activity.VarAllMail = svAllMail.VarName;
                m_activity.Name = tbActivityName.Text;

                m_activity.SaveAllMail = cbSaveAllMail.Checked;
            };

            // Runs after InitializeComponent so the combo box exists; its text is still empty
            // here, so no earlier choice is put back.
            ReloadConfigs();
        }

        public override void SetActivity(litsdk.Activity activity)
        {
            // The activity must be a ReceiveMailActivity; any other type leaves m_activity null
            // and the next line throws.
            m_activity = activity as litmail.ReceiveMailActivity;

            tbSenderContains.Text = m_activity.SenderContains;
            tbBodyContains.Text = m_activity.BodyContains;
            tbSubjectContains.Text = m_activity.SubjectContains;
            tbLaterThan.Text = m_activity.LaterThan;

            // Because the combo box is a drop-down list, a name not among the loaded configs
            // selects nothing.
            cbConfigName.Text = m_activity.ConfigName;
            svSender.VarName = m_activity.VarSender;
            svSubject.VarName = m_activity.VarSubject;
            svBody.VarName = m_activity.VarBody;
            svAttachments.VarName = m_activity.VarAttachments;
            svAllMail.VarName = m_activity.VarAllMail;
            tbActivityName.Text = m_activity.Name;

            // CheckedChanged fires only when the value changes: a saved false leaves the
            // designer's layout with the all-mail picker hidden, while true runs the handler to
            // swap the pickers.
            cbSaveAllMail.Checked = m_activity.SaveAllMail;
        }

        public override string ActivityType
        {
            get
            {
                return "ReceiveMailActivity";
            }
        }

        private void llMore_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            var context = litsdk.API.GetDesignActivityContext();
            // Serializing the config list to JSON before and after the dialog gives two strings
            // whose comparison catches added, removed or edited configs, so the combo box is
            // rebuilt only on a real change.
            var before = Newtonsoft.Json.JsonConvert.SerializeObject(litmail.MailConfig.GetMailConfigs(context));
            using var form = new MailConfigurator.MailSettingsForm();
            form.ShowDialog();
            var after = Newtonsoft.Json.JsonConvert.SerializeObject(litmail.MailConfig.GetMailConfigs(context));
            if (before != after)
            {
                //重新加载配置
                ReloadConfigs();
            }
        }

        private void ReloadConfigs()
        {
            // Cleared first so repeated reloads don't duplicate names. Clearing drops the selection,
            // so the chosen name is put back afterwards when it is still listed.
            string selected = this.cbConfigName.Text;
            this.cbConfigName.Items.Clear();
            var configs = litmail.MailConfig.GetMailConfigs(litsdk.API.GetDesignActivityContext());
            foreach (var item in configs)
            {
                this.cbConfigName.Items.Add(item.Name);
            }
            this.cbConfigName.Text = selected;
        }

        private void cbSaveAllMail_CheckedChanged(object sender, System.EventArgs e)
        {
            // The attachment picker and its label are left as they are and keep the hidden state
            // set in the designer.
            this.svSender.Visible = this.svBody.Visible = !cbSaveAllMail.Checked;
            this.svSubject.Visible = !cbSaveAllMail.Checked;
            this.svAllMail.Visible = cbSaveAllMail.Checked;
            this.lblSender.Visible = this.lblBody.Visible = lblSubject.Visible = !cbSaveAllMail.Checked;
            this.lblAllMail.Visible = cbSaveAllMail.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
