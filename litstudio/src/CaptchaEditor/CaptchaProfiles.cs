using System;
using System.IO;
using System.Windows.Forms;

namespace CaptchaEditor
{
    /// <summary>
    /// The designer's "Captcha profiles" command: a new profile, or an existing profile file
    /// opened for editing.
    /// </summary>
    internal static class CaptchaProfiles
    {
        public static void Show(IWin32Window owner)
        {
            DialogResult choice = MessageBox.Show(owner, "Yes: new captcha profile\nNo: edit a saved profile", "Captcha profiles", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            if (choice == DialogResult.Yes)
            {
                using (CaptchaEditorForm form = new CaptchaEditorForm())
                {
                    form.ShowDialog(owner);
                }
                return;
            }
            if (choice != DialogResult.No)
            {
                return;
            }
            string ext = StringResources.StringTable.j4r2aovKf2(15210);
            using (OpenFileDialog openFileDialog = new OpenFileDialog { InitialDirectory = litcaptcha.CaptchaActivity.CaptchaDir, Filter = "*" + ext + "|*" + ext })
            {
                if (openFileDialog.ShowDialog(owner) != DialogResult.OK)
                {
                    return;
                }
                try
                {
                    using (CaptchaEditorForm form = ForProfileFile(openFileDialog.FileName))
                    {
                        form.ShowDialog(owner);
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(owner, ex.Message, StringResources.StringTable.j4r2aovKf2(1448));
                }
            }
        }

        /// <summary>
        /// The edit dialog of a saved profile file (the profile's name is the file name without
        /// the profile extension).
        /// </summary>
        public static CaptchaEditorForm ForProfileFile(string file)
        {
            string name = Path.GetFileName(file);
            string ext = StringResources.StringTable.j4r2aovKf2(15210);
            if (name.EndsWith(ext, StringComparison.OrdinalIgnoreCase))
            {
                name = name.Substring(0, name.Length - ext.Length);
            }
            return new CaptchaEditorForm(name);
        }
    }
}
