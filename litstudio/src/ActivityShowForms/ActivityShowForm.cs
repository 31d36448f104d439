/*
 * Edits a show/hide activity: SetActivity copies its FormState into the two radio buttons and the
 * name box, and the save delegate wired in the constructor copies them back.
 */
using System.Windows.Forms;
using litsdk;
using litcore.iecef;
using static StringResources.StringTable;

namespace ActivityShowForms
{
    internal partial class ActivityShowForm : IActivityView
    {
        private FormState formState;
        public ActivityShowForm()
        {
            InitializeComponent();
            SaveActivity = SaveFormState;
        }
        private void SaveFormState()
        {
            formState.Show = rbShow.Checked;
            formState.Name = tbActivityName.Text;
        }
        public override void SetActivity(Activity activity)
        {
            // The activity must be a FormState, and formState is only set here, so saving has to
            // come after this call.
            formState = (activity as FormState);
            rbShow.Checked = formState.Show;
            // Both buttons are set so the form matches Show either way.
            rbHide.Checked = !formState.Show;
            tbActivityName.Text = formState.Name;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }
    }
}
