using System;
using System.Linq;
using System.Windows.Forms;
using ActivityDesigner;
using litsdk;

namespace tests
{
    /// <summary>
    /// Opens step editors the way the designer does.
    /// </summary>
    public static class Editors
    {
        /// <summary>
        /// The designer's main window with a new project holding the given variables.
        /// </summary>
        internal static ActivityDesignerForm Designer(params Variable[] variables)
        {
            return Ui.Run(() =>
            {
                var form = (ActivityDesignerForm)litstudio.API.Instance;
                if (!form.Visible) form.Show();
                var project = new litcore.Project();
                project.Variables.AddRange(variables);
                form.OpenProject(project, null);
                return form;
            });
        }

        public static Variable Var(string name, VariableType type)
        {
            return new Variable { Name = name, VariableType = type };
        }

        /// <summary>
        /// Opens the step's editor dialog, lets change work on the editor, then presses OK (or
        /// Cancel) and waits for the dialog to close.
        /// </summary>
        public static void Edit(Activity step, Action<IActivityView> change, bool ok = true)
        {
            var dialog = Ui.Open<EditorTable.EditorDialog>(() => EditorTable.Edit(step, null));
            try
            {
                Ui.Run(() => change(dialog.Editor));
            }
            finally
            {
                Ui.Run(() => (ok ? dialog.OkButton : dialog.CancelButtonControl).PerformClick());
                Ui.WaitUntil(() => dialog.IsDisposed || !dialog.Visible);
            }
        }

        /// <summary>
        /// The variable names a picker lists.
        /// </summary>
        public static string[] Items(this SelectVarName picker)
        {
            return Ui.Get<ComboBox>(picker, "combo").Items.Cast<string>().ToArray();
        }

        /// <summary>
        /// Ticks or clears a listed variable of a multi-picker, as a click does.
        /// </summary>
        public static void SetChecked(this SelectMultVarName picker, string name, bool check)
        {
            picker.VarNames = picker.VarNames;
            var list = Ui.Get<CheckedListBox>(picker, "checkedList");
            list.SetItemChecked(list.Items.IndexOf(name), check);
        }

        /// <summary>
        /// The text of the label that stands before the box on its row.
        /// </summary>
        public static string Caption(this Control box)
        {
            return box.Parent.Controls.OfType<Label>().Where(l => l.Left < box.Left && Math.Abs(l.Top - box.Top) < 10).OrderBy(l => box.Left - l.Left).First().Text;
        }

        /// <summary>
        /// A control of the editor by its field name.
        /// </summary>
        public static T Field<T>(this IActivityView editor, string name)
        {
            return Ui.Get<T>(editor, name);
        }
    }
}
