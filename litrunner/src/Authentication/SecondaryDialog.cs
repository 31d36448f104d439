using System.Windows.Forms;

namespace Authentication
{
    /// <summary>
    /// Stand-in for the dialog shown after a sign-in that returns no user id: what it showed is
    /// not part of the project, so it is a plain empty dialog.
    /// </summary>
    internal class SecondaryDialog : Form
    {
        public SecondaryDialog()
        {
            this.StartPosition = FormStartPosition.CenterParent;
        }
    }
}
