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

            // Excel steps
            { typeof(litexcel.OpenActivity), typeof(ExcelActivities.OpenExcelActivityUI) },
            { typeof(litexcel.SheetActivity), typeof(SheetActivityUI.SheetActivityEditor) },
            { typeof(litexcel.ReadActivity), typeof(ExcelReadUI.ExcelReadEditor) },
            { typeof(litexcel.WriteActivity), typeof(Litexcel.WriteEditor.WriteActivityEditor) },
            { typeof(litexcel.DeleteRowActivity), typeof(App.DeleteRows.DeleteRowActivityEditor) },
            { typeof(litexcel.ExcelInfoActivity), typeof(App.ExcelInfo.ExcelInfoEditor) },
            { typeof(litexcel.SaveActivity), typeof(App.ExcelSave.SaveExcelActivityUI) },
            { typeof(litexcel.ExcelToTableActivity), typeof(ExcelToTableActivities.ExcelToTableDesigner) },

            // FTP steps
            { typeof(litftp.FtpActivity), typeof(FtpActivityEditor.FtpConfigPanel) },

            // MongoDB steps
            { typeof(litnosql.MongoDBActivity), typeof(MongoDbActivities.MongoDbActivityEditor) },

            // Redis steps
            { typeof(litredis.RedisActivity), typeof(RedisActivityUi.RedisActivityEditor) },

            // HTTP request step
            { typeof(litcore.activity.HttpRequestActivity), typeof(Forms.Options.ControlAccessors) },

            // Browser and desktop steps
            { typeof(litcore.iecef.Exist), typeof(ActivityEditor.ExistActivityEditor) },
            { typeof(litcore.iecef.Commond), typeof(ActivityEditor.ActivityEditorForm) },
            { typeof(litcore.activity.FormActivity), typeof(ActivityForms.FormActivityEditor) },
            { typeof(litcore.iecef.FormState), typeof(ActivityShowForms.ActivityShowForm) },
            { typeof(litcore.iecef.ClickDown), typeof(ClickDownUi.ClickDownEditor) },
            { typeof(litcore.iecef.Cookies), typeof(CookieActivityUi.CookieActivityEditor) },
            { typeof(litcore.iecef.Mouse), typeof(MouseActivities.MouseActivityEditor) },
            { typeof(litcore.iecef.Navigate), typeof(NavigateActivityUI.NavigateActivityEditor) },
            { typeof(litcore.iecef.RunJs), typeof(RunJsPlugin.RunJsEditor) },
            { typeof(litcore.iecef.ScreenShot), typeof(ScreenShotActivities.ScreenShotActivityPanel) },
            { typeof(litcore.iecef.Scroll), typeof(ScrollActivityUI.ScrollActivityForm) },
            { typeof(litcore.iecef.Slide), typeof(SlideEditing.SlideEditorControl) },
            { typeof(litcore.iecef.Sniffer), typeof(SnifferActivityUI.SnifferActivityPanel) },
            { typeof(litcore.iecef.SwitchTab), typeof(SwitchTabUI.SwitchTabEditor) },
            { typeof(litcore.iecef.XPath), typeof(XPathActivityDialogs.XPathActivityForm) },

            // SQL steps
            { typeof(litcore.sqldb.SqlDBActivity), typeof(SqlActivityPlugin.SqlActivityEditor) },

            // Mail steps
            { typeof(litmail.SendMailActivity), typeof(SendMailPlugin.SendMailActivityEditor) },
            { typeof(litmail.ReceiveMailActivity), typeof(MailActivityUi.ReceiveMailActivityEditor) },

            // Phone steps
            { typeof(litphone.ConnectActivity), typeof(ConnectActivityEditing.ConnectActivityPanel) },
            { typeof(litphone.FileTransferActivity), typeof(FileTransferUI.PhoneFileTransferPanel) },
            { typeof(litphone.StartActivity), typeof(PhoneActivities.StartActivityUI) },
            { typeof(litphone.ClickActivity), typeof(PhoneClickActivityUI.ClickActivityPanel) },
            { typeof(litphone.InfoActivity), typeof(PhoneInfo.Activities.PhoneInfoPage) },
            { typeof(litphone.SlideActivity), typeof(PhoneSlides.SlideSettingsView) },
            { typeof(litphone.ScreenShotActivity), typeof(ScreenShotPlugin.ScreenShotSettingsPanel) },
            { typeof(litphone.SysKeyCode), typeof(litphone.SysKeyCodeUI) },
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
