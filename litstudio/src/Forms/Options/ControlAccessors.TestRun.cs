using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using StringResources;
using litcore.activity;
using litsdk;
using Support;

namespace Forms.Options {
    internal partial class ControlAccessors : IActivityView {
        /// <summary>
        /// These accessors take object and cast it to the expected control or collection type. A
        /// wrong type throws InvalidCastException, and a null receiver throws
        /// NullReferenceException.
        /// </summary>
        internal static int GetTabSelectedIndex(object a) {
            return ((TabControl)a).SelectedIndex;
        }
        internal static bool GetIsChecked(object a) {
            return ((CheckBox)a).Checked;
        }
        internal static int GetSelectedItemCount(object a) {
            return ((ListView.SelectedListViewItemCollection)a).Count;
        }
        internal static object GetSelectedItems(object a) {
            return ((ListView)a).SelectedItems;
        }
        internal static void SetToolStripItemEnabled(object a, bool c) {
            ((ToolStripItem)a).Enabled = c;
        }
        internal static object GetSelectedTab(object a) {
            return ((TabControl)a).SelectedTab;
        }
        internal static void SetToolStripItemVisible(object a, bool c) {
            ((ToolStripItem)a).Visible = c;
        }
        internal static object GetControlText(object a) {
            return ((Control)a).Text;
        }
        internal static bool StringEquals(object a, object c, StringComparison e) {
            return ((string)a).Equals((string)c, e);
        }
        internal static void SetSubItemText(object a, object c) {
            ((ListViewItem.ListViewSubItem)a).Text = (string)c;
        }
        internal static object GetColumns(object a) {
            return ((ListView)a).Columns;
        }
        internal static object AddListViewItem(object a, object c) {
            return ((ListView.ListViewItemCollection)a).Add((ListViewItem)c);
        }
        internal static object GetParentControl(object a) {
            return ((Control)a).Parent;
        }
        internal static void RemoveControl(object a, object c) {
            ((Control.ControlCollection)a).Remove((Control)c);
        }
        internal static void ClearTextBox(object a) {
            ((TextBoxBase)a).Clear();
        }
        internal static int GetColumnCount(object a) {
            return ((ListView.ColumnHeaderCollection)a).Count;
        }
        internal static void SetControlVisible(object a, bool c) {
            ((Control)a).Visible = c;
        }
        internal static object GetControlTag(object a) {
            return ((Control)a).Tag;
        }
        /// <summary>
        /// The index must be within 0 to Count-1 of the selection, otherwise this throws.
        /// </summary>
        internal static object GetSelectedItemAt(object a, int c) {
            return ((ListView.SelectedListViewItemCollection)a)[c];
        }
        internal static object InsertListViewItem(object a, int c, object e) {
            return ((ListView.ListViewItemCollection)a).Insert(c, (ListViewItem)e);
        }
        internal static object SplitString(object a, object c) {
            return ((string)a).Split((char[])c);
        }
        internal static object TrimString(object a) {
            return ((string)a).Trim();
        }
        internal static object JoinStrings(object a, object c) {
            return string.Join((string)a, (string[])c);
        }
        internal static object TrimStartChars(object a, object c) {
            return ((string)a).TrimStart((char[])c);
        }
        internal static bool StringEndsWith(object a, object c) {
            return ((string)a).EndsWith((string)c);
        }
        internal static object GetItems(object a) {
            return ((ListView)a).Items;
        }
        internal static int GetStringLength(object a) {
            return ((string)a).Length;
        }
        /// <summary>
        /// Substring throws when the start or length runs past the string, for example Substring(3,
        /// 5) on a 6-character string.
        /// </summary>
        internal static object SubstringOf(object a, int c, int e) {
            return ((string)a).Substring(c, e);
        }
        internal static object UrlDecodeString(object a, object c) {
            return HttpUtility.UrlDecode((string)a, (Encoding)c);
        }
        internal static object OrdinalIgnoreCaseComparer() {
            return StringComparer.OrdinalIgnoreCase;
        }
        internal static object GetMatchGroups(object a) {
            return ((Match)a).Groups;
        }
        internal static object GetGroupAt(object a, int c) {
            return ((GroupCollection)a)[c];
        }
        internal static object ReplaceString(object a, object c, object e) {
            return ((string)a).Replace((string)c, (string)e);
        }
        /// <summary>
        /// Unlike the other string helpers, this one accepts null and returns true for it.
        /// </summary>
        internal static bool IsNullOrEmptyString(object a) {
            return string.IsNullOrEmpty((string)a);
        }
        internal static void DisposeObject(object a) {
            ((IDisposable)a).Dispose();
        }
        internal static int GetSubItemCount(object a) {
            return ((ListViewItem.ListViewSubItemCollection)a).Count;
        }
        internal static bool ContextContainsString(object a, object c) {
            return ((ActivityContext)a).ContainsStr((string)c);
        }
        internal static void SetVariableName(object a, object c) {
            ((Variable)a).Name = (string)c;
        }
        internal static bool StringsEqual(object a, object c) {
            return (string)a == (string)c;
        }
        /// <summary>
        /// Runs one test of a web-request step off the UI thread and hands control back to the
        /// owner form when done. The caller fills Activity, Context, TempVariable and Owner before
        /// calling Run.
        /// </summary>
        private sealed class ExecutionScope {
            public ExecutionScope() {
                InitializeDependencies();
            }
            /// <summary>
            /// Validation comes first so that a step with bad settings throws before any request is
            /// sent or any file is written.
            /// </summary>
            internal void Run() {
                try {
                    this.Activity.Validate(this.Context);
                    ExecuteProcess(this.Activity, this.Context);
                    // The response text is read back from the variable named by SaveToVarName, so
                    // that variable has to exist in Context when Execute returns.
                    string response = this.Context.GetStr(this.Activity.SaveToVarName);
                    // The file path is the program folder plus a fixed name, so every test run
                    // overwrites the same file.
                    string file = AppDomain.CurrentDomain.BaseDirectory + StringTable.iJJv37ax8o(34906);
                    WriteTextFile(file, response, Encoding.UTF8);
                    // The file is opened with its default associated program, not run directly.
                    StartProcess(file);
                } catch (Exception ex) {
                    // Any failure in validating, executing, writing or opening ends up here, and
                    // only the exception message is shown.
                    MessageBox.Show(ex.Message, StringTable.iJJv37ax8o(34926));
                } finally {
                    // The temporary variable is removed whether the run succeeded or failed, so
                    // repeated test runs do not leave it behind in the context.
                    this.Context.Variables.Remove(this.TempVariable);
                    // Failures while re-enabling the button are swallowed so that the finally
                    // block never throws out of the worker.
                    try {
                        EventHandler handler = this.CompletedHandler;
                        // The handler is created on first use and cached, so a second Run reuses
                        // the same delegate.
                        if (handler == null) {
                            handler = this.CompletedHandler = new EventHandler(this.EnableOwnerControl);
                        }
                        // Invoke marshals the call onto the owner's UI thread, since the run
                        // button may only be touched there. Invoke blocks until the handler has
                        // run.
                        InvokeOnControl(this.Owner, handler);
                    } catch {
                    }
                }
            }
            /// <summary>
            /// This is the completion callback, and it always runs on the UI thread through
            /// InvokeOnControl.
            /// </summary>
            internal void EnableOwnerControl(object sender, EventArgs e) {
                this.Owner.runButton.Enabled = true;
            }
            internal static void InitializeDependencies() {
                StaticHelpers.Initialize();
            }
            internal static void ExecuteProcess(object activity, object context) {
                ((ProcessActivity)activity).Execute((ActivityContext)context);
            }
            internal static void WriteTextFile(object path, object contents, object encoding) {
                File.WriteAllText((string)path, (string)contents, (Encoding)encoding);
            }
            internal static object StartProcess(object file) {
                // Mono opens no document through the shell, so there the desktop's opener does.
                if (Environment.OSVersion.Platform == PlatformID.Unix) return System.Diagnostics.Process.Start("xdg-open", "\"" + file + "\"");
                return System.Diagnostics.Process.Start((string)file);
            }
            /// <summary>
            /// Control.Invoke throws if the control's handle is gone, and the caller swallows that.
            /// </summary>
            internal static object InvokeOnControl(object control, object method) {
                return ((Control)control).Invoke((Delegate)method);
            }
            public HttpRequestActivity Activity;
            public ActivityContext Context;
            public Variable TempVariable;
            public ControlAccessors Owner;
            public EventHandler CompletedHandler;
        }
    }
}
