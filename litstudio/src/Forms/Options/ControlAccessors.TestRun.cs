/*
 * Exposes WinForms controls, string and regex helpers and activity-context calls as static methods
 * that take `object` and cast to the concrete type, so every call throws InvalidCastException when
 * handed the wrong type. The nested ExecutionScope test-runs an HTTP request activity: it
 * validates and executes it against a context, reads the response from the variable the activity
 * saves to, writes it as UTF-8 to a file in the application directory and opens that file. Any
 * failure in those steps is shown in a message box. Cleanup always follows: the temporary variable
 * is removed from the context and the owner's run button is re-enabled on the UI thread. Activity,
 * Context, TempVariable and Owner must be set before Run is called.
 */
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
        /// Returns -1 when no tab is selected.
        /// </summary>
        internal static int GetTabSelectedIndex(object tabControl) {
            return ((TabControl)tabControl).SelectedIndex;
        }
        internal static bool GetIsChecked(object checkBox) {
            return ((CheckBox)checkBox).Checked;
        }
        internal static int GetSelectedItemCount(object selectedItems) {
            return ((ListView.SelectedListViewItemCollection)selectedItems).Count;
        }
        internal static object GetSelectedItems(object listView) {
            return ((ListView)listView).SelectedItems;
        }
        internal static void SetToolStripItemEnabled(object item, bool enabled) {
            ((ToolStripItem)item).Enabled = enabled;
        }
        /// <summary>
        /// Returns null when no tab is selected, so callers must check before using the result.
        /// </summary>
        internal static object GetSelectedTab(object tabControl) {
            return ((TabControl)tabControl).SelectedTab;
        }
        internal static void SetToolStripItemVisible(object item, bool visible) {
            ((ToolStripItem)item).Visible = visible;
        }
        internal static object GetControlText(object control) {
            return ((Control)control).Text;
        }
        /// <summary>
        /// Calls the instance Equals, so a null `text` throws, while a null `other` simply gives
        /// false.
        /// </summary>
        internal static bool StringEquals(object text, object other, StringComparison comparison) {
            return ((string)text).Equals((string)other, comparison);
        }
        internal static void SetSubItemText(object subItem, object text) {
            ((ListViewItem.ListViewSubItem)subItem).Text = (string)text;
        }
        internal static object GetColumns(object listView) {
            return ((ListView)listView).Columns;
        }
        /// <summary>
        /// Returns the same item that was added, which lets callers keep a reference to it.
        /// </summary>
        internal static object AddListViewItem(object items, object item) {
            return ((ListView.ListViewItemCollection)items).Add((ListViewItem)item);
        }
        internal static object GetParentControl(object control) {
            return ((Control)control).Parent;
        }
        internal static void RemoveControl(object controls, object control) {
            ((Control.ControlCollection)controls).Remove((Control)control);
        }
        internal static void ClearTextBox(object textBox) {
            ((TextBoxBase)textBox).Clear();
        }
        internal static int GetColumnCount(object columns) {
            return ((ListView.ColumnHeaderCollection)columns).Count;
        }
        internal static void SetControlVisible(object control, bool visible) {
            ((Control)control).Visible = visible;
        }
        internal static object GetControlTag(object control) {
            return ((Control)control).Tag;
        }
        /// <summary>
        /// Throws ArgumentOutOfRangeException when `index` is not below GetSelectedItemCount.
        /// </summary>
        internal static object GetSelectedItemAt(object selectedItems, int index) {
            return ((ListView.SelectedListViewItemCollection)selectedItems)[index];
        }
        internal static object InsertListViewItem(object items, int index, object item) {
            return ((ListView.ListViewItemCollection)items).Insert(index, (ListViewItem)item);
        }
        /// <summary>
        /// Keeps empty entries, so "a,,b" split on ',' gives three elements, the middle one empty.
        /// </summary>
        internal static object SplitString(object text, object separators) {
            return ((string)text).Split((char[])separators);
        }
        internal static object TrimString(object text) {
            return ((string)text).Trim();
        }
        internal static object JoinStrings(object separator, object values) {
            return string.Join((string)separator, (string[])values);
        }
        /// <summary>
        /// Strips only leading characters, so "--x-" with '-' gives "x-".
        /// </summary>
        internal static object TrimStartChars(object text, object trimChars) {
            return ((string)text).TrimStart((char[])trimChars);
        }
        /// <summary>
        /// Uses the default EndsWith, which compares with the current culture rather than
        /// ordinally.
        /// </summary>
        internal static bool StringEndsWith(object text, object suffix) {
            return ((string)text).EndsWith((string)suffix);
        }
        internal static object GetItems(object listView) {
            return ((ListView)listView).Items;
        }
        internal static int GetStringLength(object text) {
            return ((string)text).Length;
        }
        /// <summary>
        /// Takes `length` characters from `startIndex`, so "abcdef" with 2 and 3 gives "cde". It
        /// throws when the range runs past the end.
        /// </summary>
        internal static object SubstringOf(object text, int startIndex, int length) {
            return ((string)text).Substring(startIndex, length);
        }
        /// <summary>
        /// Turns percent escapes and '+' into characters using `encoding`, so "a%20b+c" becomes "a
        /// b c".
        /// </summary>
        internal static object UrlDecodeString(object text, object encoding) {
            return HttpUtility.UrlDecode((string)text, (Encoding)encoding);
        }
        /// <summary>
        /// Hands out the shared framework instance rather than creating a new comparer.
        /// </summary>
        internal static object OrdinalIgnoreCaseComparer() {
            return StringComparer.OrdinalIgnoreCase;
        }
        internal static object GetMatchGroups(object match) {
            return ((Match)match).Groups;
        }
        /// <summary>
        /// Index 0 is the whole match, and numbered capture groups start at 1.
        /// </summary>
        internal static object GetGroupAt(object groups, int index) {
            return ((GroupCollection)groups)[index];
        }
        internal static object ReplaceString(object text, object oldValue, object newValue) {
            return ((string)text).Replace((string)oldValue, (string)newValue);
        }
        internal static bool IsNullOrEmptyString(object text) {
            return string.IsNullOrEmpty((string)text);
        }
        internal static void DisposeObject(object target) {
            ((IDisposable)target).Dispose();
        }
        internal static int GetSubItemCount(object subItems) {
            return ((ListViewItem.ListViewSubItemCollection)subItems).Count;
        }
        internal static bool ContextContainsString(object context, object name) {
            return ((ActivityContext)context).ContainsStr((string)name);
        }
        internal static void SetVariableName(object variable, object name) {
            ((Variable)variable).Name = (string)name;
        }
        /// <summary>
        /// The == operator compares ordinally and accepts nulls, so two nulls compare equal instead
        /// of throwing.
        /// </summary>
        internal static bool StringsEqual(object text, object other) {
            return (string)text == (string)other;
        }
        private sealed class ExecutionScope {
            /// <summary>
            /// Runs the static setup on every construction, before any fields are assigned.
            /// </summary>
            public ExecutionScope() {
                InitializeDependencies();
            }
            internal void Run() {
                try {
                    // Validation comes first so that a bad configuration throws and reaches the
                    // message box before any request is sent.
                    this.Activity.Validate(this.Context);
                    ExecuteProcess(this.Activity, this.Context);
                    // The executed activity leaves its response in the context variable named by
                    // SaveToVarName.
                    string response = this.Context.GetStr(this.Activity.SaveToVarName);
                    // BaseDirectory already ends with a directory separator, so plain
                    // concatenation yields a path inside the application folder.
                    string file = AppDomain.CurrentDomain.BaseDirectory + StringTable.iJJv37ax8o(34906);
                    // Overwrites any file left by a previous run.
                    WriteTextFile(file, response, Encoding.UTF8);
                    StartProcess(file);
                } catch (Exception ex) {
                    MessageBox.Show(ex.Message, StringTable.iJJv37ax8o(34926));
                } finally {
                    // Removal happens whether or not the run succeeded, so the temporary variable
                    // never stays in the context after a test.
                    this.Context.Variables.Remove(this.TempVariable);
                    try {
                        EventHandler handler = this.CompletedHandler;
                        if (handler == null) {
                            // The delegate is cached in the field, so each scope builds it at most
                            // once.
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
            /// Signature matches EventHandler so it can be handed to Invoke without adapting.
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
            /// <summary>
            /// Returns the started Process, which can be null when no new process is created.
            /// </summary>
            internal static object StartProcess(object file) {
                // Mono opens no document through the shell, so there the desktop's opener does.
                if (Environment.OSVersion.Platform == PlatformID.Unix) return System.Diagnostics.Process.Start("xdg-open", "\"" + file + "\"");
                return System.Diagnostics.Process.Start((string)file);
            }
            internal static object InvokeOnControl(object control, object method) {
                // Returns whatever the delegate returns, which is null for an EventHandler.
                return ((Control)control).Invoke((Delegate)method);
            }
            /// <summary>
            /// Its SaveToVarName selects the context variable that Run reads the response from.
            /// </summary>
            public HttpRequestActivity Activity;
            public ActivityContext Context;
            /// <summary>
            /// Variable placed in the context for this run only, removed again in Run's finally
            /// block.
            /// </summary>
            public Variable TempVariable;
            /// <summary>
            /// Form whose run button is re-enabled and on whose thread the completion handler is
            /// invoked.
            /// </summary>
            public ControlAccessors Owner;
            public EventHandler CompletedHandler;
        }
    }
}
