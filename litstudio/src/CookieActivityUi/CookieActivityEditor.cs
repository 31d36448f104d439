/*
 * Loads a cookie activity's settings into an editor of radio buttons, a file path box and a
 * variable selector, and writes them back on save. SetActivity keeps the activity, checks the
 * radio button that matches its CookieType, fills the fields, then runs
 * rbCookieType_CheckedChanged so that either the file path panel or the variable controls show.
 * The constructor registers SaveCookieActivity as the save action, and it writes the choices back
 * into the activity stored by SetActivity, so SetActivity has to run before any save.
 */
using litsdk;
using System;
using System.Windows.Forms;

using litcore.ictype;
using litsdk.Dialog;
using litcore.file;
using CookieActivityUi;

namespace CookieActivityUi
{
    internal partial class CookieActivityEditor : IActivityView
    {
        /// <summary>
        /// The activity being edited, set in SetActivity and written back by SaveCookieActivity.
        /// </summary>
        private litcore.iecef.Cookies cookieActivity;

        #region "Constructor"

        public CookieActivityEditor()
        {

            InitializeComponent();
            this.insertVarName.ShowVarName(true, false, true, tbFilePath);
            this.selectVarName.ShowVarName(true, false, false, false);
            // Hands the base view the method to run on save.
            this.SaveActivity = new System.Action(this.SaveCookieActivity);

        }

        #endregion

        #region "Methods"

        public override void SetActivity(Activity activity)
        {

            cookieActivity = activity as litcore.iecef.Cookies;

            // A CookieType with no case here leaves the radio buttons as they were.
            switch (cookieActivity.CookieType)
            {
                case CookieType.SetAddCookieToFile:

                    rbAddCookieToFile.Checked = true;
                    break;

                case CookieType.SetGetCookieFromFile:

                    rbSetGetCookieFromFile.Checked = true;
                    break;

                case CookieType.SetSaveCookieToFile:

                    rbSaveCookieToFile.Checked = true;
                    break;

                case CookieType.SetSaveCookieToVariable:

                    rbSaveCookieToVariable.Checked = true;
                    break;

                case CookieType.SetGetCookieFromVariable:

                    rbSetGetCookieFromVariable.Checked = true;
                    break;

                case CookieType.SetLoadCookieFromFile:

                    rbLoadCookieFromFile.Checked = true;
                    break;

                case CookieType.SetAddCookieFromVariable:

                    rbAddCookieFromVariable.Checked = true;
                    break;

                case CookieType.SetLoadCookieFromVariable:

                    rbLoadCookieFromVariable.Checked = true;
                    break;
            }

            selectVarName.VarName = cookieActivity.SaveVarName;

            tbFilePath.Text = cookieActivity.FilePath;
            tbActivityName.Text = cookieActivity.Name;

            // Called directly with nulls because the handler ignores its arguments; setting
            // Checked on an already checked button raises no CheckedChanged, so without this call
            // the visible controls could fail to match the loaded type.
            rbCookieType_CheckedChanged(null, null);
        }

        private void llBrowse_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The using declaration disposes the dialog when this handler returns.
            using var dialog = new SaveFileDialog();

            dialog.Filter = LitDialog.FileTypeToFilter(FileType.Text);

            if (dialog.ShowDialog() == DialogResult.OK)
            {
                // A cancelled dialog leaves the current path untouched.
                tbFilePath.Text = dialog.FileName;
            }
        }
        private void llInsertText_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(tbFilePath, llInsertText.Text);
        }

        /// <summary>
        /// Shared by the radio buttons that subscribe to CheckedChanged. File options are tested
        /// first, so they win over variable options; with no option checked, both the file panel
        /// and the variable controls are hidden.
        /// </summary>
        private void rbCookieType_CheckedChanged(object sender, EventArgs e)
        {
            if (rbAddCookieToFile.Checked || rbSetGetCookieFromFile.Checked || rbSaveCookieToFile.Checked || rbLoadCookieFromFile.Checked)
            {
                pnlFilePath.Visible = true;

                this.selectVarName.Visible = lblVarName.Visible = false;

                return;
            }

            if (rbSaveCookieToVariable.Checked || rbSetGetCookieFromVariable.Checked || rbAddCookieFromVariable.Checked || rbLoadCookieFromVariable.Checked)
            {
                pnlFilePath.Visible = false;

                lblVarName.Visible = this.selectVarName.Visible = true;

                return;
            }

            this.pnlFilePath.Visible = this.lblVarName.Visible = this.selectVarName.Visible = false;

        }

        private void SaveCookieActivity()
        {
            // The first checked button in this order decides the type; if none is checked,
            // CookieType keeps its earlier value.
            if (rbAddCookieToFile.Checked) { cookieActivity.CookieType = CookieType.SetAddCookieToFile; }
            else if (rbSetGetCookieFromFile.Checked) { cookieActivity.CookieType = CookieType.SetGetCookieFromFile; }
            else if (rbSaveCookieToFile.Checked) { cookieActivity.CookieType = CookieType.SetSaveCookieToFile; }
            else if (rbSaveCookieToVariable.Checked) { cookieActivity.CookieType = CookieType.SetSaveCookieToVariable; }
            else if (rbSetGetCookieFromVariable.Checked) { cookieActivity.CookieType = CookieType.SetGetCookieFromVariable; }
            else if (rbLoadCookieFromFile.Checked) { cookieActivity.CookieType = CookieType.SetLoadCookieFromFile; }
            else if (rbAddCookieFromVariable.Checked) { cookieActivity.CookieType = CookieType.SetAddCookieFromVariable; }
            else if (rbLoadCookieFromVariable.Checked) { cookieActivity.CookieType = CookieType.SetLoadCookieFromVariable; }

            // Path and variable name are both saved whichever controls are visible; the path is
            // trimmed, so "  a.txt " is stored as "a.txt".
            cookieActivity.FilePath = tbFilePath.Text.Trim();
            cookieActivity.SaveVarName = selectVarName.VarName;

            cookieActivity.Name = tbActivityName.Text;

        }

        #endregion
    }
}
