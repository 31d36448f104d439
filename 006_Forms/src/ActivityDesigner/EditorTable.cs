using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using litsdk;

namespace ActivityDesigner
{
    /// <summary>
    /// Which editor edits which step; an editor also serves the steps derived from its step type.
    /// </summary>
    internal static class EditorTable
    {
        static readonly Dictionary<Type, Type> editors = new Dictionary<Type, Type>
        {
            // General steps
            { typeof(litcore.activity.LogActivity), typeof(App.LogActivityUI.LogActivityEditor) },
            { typeof(litcore.activity.IntActivity), typeof(IntActivityEditor.IntActivityPanel) },
            { typeof(litcore.activity.LogicDecideActivity), typeof(LogicDecideEditorUI.LogicDecideEditor) },
            { typeof(litcore.activity.LoopStartActivity), typeof(LoopStartActivityEditors.LoopStartEditor) },
            { typeof(litcore.activity.StrLogicActivity), typeof(StrLogicEditor.StringLogicEditor) },
            { typeof(litcore.activity.StrReplaceActivity), typeof(StrReplaceUI.StrReplaceEditor) },
            { typeof(litcore.activity.ReSetVarActivity), typeof(SetVarNameUI.SetVarNameView) },
            { typeof(litcore.activity.TrimListActivity), typeof(TrimListUI.TrimListForm) },
            { typeof(litcore.activity.ConvertActivity), typeof(ConvertActivityUI.ConvertActivityView) },
            { typeof(litcore.activity.TextEncodeActivity), typeof(EncodeActivityUi.TextEncodeEditor) },
            { typeof(litcore.activity.CSVActivity), typeof(CsvActivityPanel.CsvActivityEditor) },
            { typeof(litcore.activity.GetFileListActivity), typeof(FileListActivityUI.GetFileListActivityEditor) },
            { typeof(litcore.activity.IOResExistsActivity), typeof(FilePathActivities.FilePathActivityEditor) },
            { typeof(litcore.activity.ProjectActivity), typeof(ProjectActivityEditor.ProjectActivityPanel) },
            { typeof(litcore.activity.GetResourceActivity), typeof(ResourceActivityEditor.GetResourceActivityPanel) },
            { typeof(litcore.activity.TableActivity), typeof(belbetia.UI.TableActivityUI) },
        };

        /// <summary>
        /// The editor type for a step type, or null when it has none.
        /// </summary>
        public static Type EditorFor(Type activityType)
        {
            for (Type t = activityType; t != null; t = t.BaseType)
            {
                if (editors.TryGetValue(t, out Type editor)) return editor;
            }
            return null;
        }

        /// <summary>
        /// Opens the step's editor in a dialog (or the step's own config form when it has no
        /// editor); true when the user saved.
        /// </summary>
        public static bool Edit(Activity activity, IWin32Window owner)
        {
            Type editorType = EditorFor(activity.GetType());
            if (editorType == null)
            {
                activity.ShowConfig();
                return true;
            }
            using (IActivityView editor = (IActivityView)Activator.CreateInstance(editorType))
            using (EditorDialog dialog = new EditorDialog(editor))
            {
                editor.SetActivity(activity);
                dialog.Text = activity.Name;
                return dialog.ShowDialog(owner) == DialogResult.OK;
            }
        }

        /// <summary>
        /// Hosts one editor; OK saves the editor into its step, Cancel leaves the step as it was.
        /// </summary>
        internal sealed class EditorDialog : Form
        {
            public readonly IActivityView Editor;
            public readonly Button OkButton = new Button { Text = "OK", Anchor = AnchorStyles.Bottom | AnchorStyles.Right };
            public readonly Button CancelButtonControl = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Anchor = AnchorStyles.Bottom | AnchorStyles.Right };

            public EditorDialog(IActivityView editor)
            {
                Editor = editor;
                StartPosition = FormStartPosition.CenterParent;
                MinimizeBox = MaximizeBox = false;
                ShowInTaskbar = false;
                Size size = editor.Size;
                ClientSize = new Size(Math.Max(size.Width, 300), size.Height + 40);
                editor.Location = new Point(0, 0);
                editor.Size = size;
                editor.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                OkButton.Location = new Point(ClientSize.Width - 170, ClientSize.Height - 32);
                CancelButtonControl.Location = new Point(ClientSize.Width - 88, ClientSize.Height - 32);
                OkButton.Click += OkButton_Click;
                Controls.Add(editor);
                Controls.Add(OkButton);
                Controls.Add(CancelButtonControl);
                CancelButton = CancelButtonControl;
            }

            private void OkButton_Click(object sender, EventArgs e)
            {
                try
                {
                    Editor.SaveActivity?.Invoke();
                    DialogResult = DialogResult.OK;
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
    }
}
