/*
 * Handles the context-menu and link actions of the options form's list views and attachment text
 * box, and supplies static helpers that cast untyped arguments to WinForms types and forward one
 * property set, event subscription or call. The list menu handlers find their target list through
 * contextMenu.Tag, which OnListDoubleClick sets before reusing the edit handler.
 * ImportSelectedVariables turns selected rows into string variables of the design-time activity
 * context and rewrites each row to reference its variable. Each static helper throws
 * InvalidCastException when given an object of the wrong type. Paired helpers such as
 * SuspendControlLayout and ResumeControlLayout, or BeginInitialize and EndInitialize, must bracket
 * layout or initialization work as WinForms requires.
 */
namespace Forms.Options
{
    using litsdk;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Web;
    using System.Windows.Forms;

    internal partial class ControlAccessors : IActivityView
    {
        private void RemoveSelectedItems(object sender, EventArgs e)
        {
            // The selection is copied first because removing items while enumerating SelectedItems
            // would change that collection in the middle of the loop. With nothing selected,
            // nothing is removed.
            List<ListViewItem> selected = new List<ListViewItem>();
            // The menu's Tag holds the list view that opened it, set by OnListDoubleClick, so this
            // handler acts on whichever list was right-clicked.
            ListView listView = this.contextMenu.Tag as System.Windows.Forms.ListView;
            foreach (ListViewItem item in listView.SelectedItems)
            {
                selected.Add(item);
            }
            foreach (ListViewItem item in selected)
            {
                item.Remove();
            }
        }

        /// <summary>
        /// Moves the first selected item up one place by removing it and reinserting it at its old
        /// index minus one. Removing an item does not shift the items before it: with rows A, B, C
        /// and B selected (index 1), removal leaves A, C, and inserting at 0 gives B, A, C. Only
        /// SelectedItems[0] moves, even when several rows are selected.
        /// </summary>
        private void MoveItemUp(object sender, EventArgs e)
        {
            ListView listView = this.contextMenu.Tag as System.Windows.Forms.ListView;
            ListViewItem item = listView.SelectedItems[0];
            int index = listView.Items.IndexOf(item);
            item.Remove();
            listView.Items.Insert(index - 1, item);
        }

        /// <summary>
        /// Moves the first selected item down one place. After removal, the following item slides
        /// into the old index, so inserting at index plus one puts the item just after it. With A,
        /// B, C and A selected (index 0), removal gives B, C, and inserting at 1 gives B, A, C.
        /// </summary>
        private void MoveItemDown(object sender, EventArgs e)
        {
            ListView listView = this.contextMenu.Tag as System.Windows.Forms.ListView;
            ListViewItem item = listView.SelectedItems[0];
            int index = listView.Items.IndexOf(item);
            item.Remove();
            listView.Items.Insert(index + 1, item);
        }

        /// <summary>
        /// Looks up a string resource by numeric id. Below, the results serve as separators, a name
        /// pattern, default row text, and the delimiters that wrap variable references.
        /// </summary>
        static internal object GetString(int id) { return StringResources.StringTable.iJJv37ax8o(id); }

        /// <summary>
        /// Records the double-clicked list as the context menu's target, then runs the edit menu
        /// item's handler. That handler sees the list through the Tag, and its own sender and event
        /// arguments are null here.
        /// </summary>
        private void OnListDoubleClick(object sender, EventArgs e)
        {
            this.contextMenu.Tag = sender;
            this.OnEditMenuClick(null, null);
        }

        /// <summary>
        /// Each link handler inserts its link's visible text into attachPathTextBox through
        /// InsertVarName.InsertTextBox; this one uses tenthLink.
        /// </summary>
        private void OnThirdLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(this.attachPathTextBox, tenthLink.Text);
        }

        /// <summary>
        /// Inserts ninthLink's text into attachPathTextBox.
        /// </summary>
        private void OnSecondLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(this.attachPathTextBox, this.ninthLink.Text);
        }

        /// <summary>
        /// Inserts eighthLink's text into attachPathTextBox.
        /// </summary>
        private void OnFirstLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(this.attachPathTextBox, this.eighthLink.Text);
        }

        /// <summary>
        /// Gathers the selected rows of the list on the visible tab: the url-encoded or form-data
        /// list under the body tab, or itemsList under the items tab. Any other tab leaves the list
        /// empty, and nothing changes.
        /// </summary>
        private void ImportSelectedVariables(object sender, EventArgs e)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            if (this.mainTabs.SelectedTab == this.bodyTabPage)
            {
                if (this.bodyTypeTabControl.SelectedTab == this.formUrlEncodedTabPage)
                {
                    foreach (ListViewItem item in this.formUrlEncodedListView.SelectedItems)
                    {
                        items.Add(item);
                    }
                }
                else if (this.bodyTypeTabControl.SelectedTab == this.formDataTabPage)
                {
                    foreach (ListViewItem item in this.formDataListView.SelectedItems)
                    {
                        items.Add(item);
                    }
                }
            }
            else if (this.mainTabs.SelectedTab == this.itemsTab)
            {
                foreach (ListViewItem item in this.itemsList.SelectedItems)
                {
                    items.Add(item);
                }
            }
            ActivityContext context = litsdk.API.GetDesignActivityContext.Invoke();
            // Every reference written back into a row is prefix + name + suffix. The same pair
            // also detects cells that already hold a reference.
            string prefix = (string)GetString(20172);
            string suffix = (string)GetString(20188);
            foreach (ListViewItem item in items)
            {
                string name;
                string value;
                // Rows with three cells read name and value from cells 1 and 2; other rows read
                // them from the item text and cell 1. The same split chooses which cell is
                // overwritten at the end of the loop.
                if (item.SubItems.Count == 3)
                {
                    name = item.SubItems[1].Text;
                    value = item.SubItems[2].Text;
                }
                else
                {
                    name = item.Text;
                    value = item.SubItems[1].Text;
                }
                // A name that fails the pattern is skipped; the items after it are still converted.
                if (!Regex.IsMatch(name, (string)GetString(20144)))
                {
                    continue;
                }
                // A value already wrapped as a reference is skipped. After one run, each converted
                // value cell holds prefix + name + suffix, so a second run over the same rows
                // changes nothing.
                if (value.StartsWith(prefix) && value.EndsWith(suffix))
                {
                    continue;
                }
                // A name that is itself a wrapped reference is not turned into a variable.
                if (name.StartsWith(prefix) && name.EndsWith(suffix))
                {
                    continue;
                }
                // An existing variable with the same name is kept as it is, but the row is still
                // rewritten to reference it. In that case the row's own value is not stored
                // anywhere.
                if (!ContextContainsString(context, name))
                {
                    Variable variable = new Variable();
                    SetVariableName(variable, name);
                    variable.VariableType = VariableType.String;
                    variable.InitStrValue = value;
                    variable.StrValue = value;
                    context.Variables.Add(variable);
                }
                // For name token and value abc, a new String variable token gets abc as both its
                // initial and current value, and the value cell becomes prefix + token + suffix.
                string reference = prefix + name + suffix;
                if (item.SubItems.Count == 3)
                {
                    item.SubItems[2].Text = reference;
                }
                else
                {
                    item.SubItems[1].Text = reference;
                }
            }
        }
        /// <summary>
        /// Inserts fourthLink's text into attachPathTextBox.
        /// </summary>
        private void OnFourthLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            InsertVarName.InsertTextBox(this.attachPathTextBox, fourthLink.Text);
        }

        /// <summary>
        /// Adds one default row built from two resource strings. It returns early if a row with the
        /// same text is already present, so repeated clicks add that row only once.
        /// </summary>
        private void AddNewItem(object sender, EventArgs e) {
            string text = (string)GetString(20196);
            foreach(ListViewItem existing in this.itemsList.Items)
            {
                if (existing.Text == text)
                {
                    return;
                }
            }
            ListViewItem item = new ListViewItem(text);
            item.SubItems.Add((string)GetString(20210));
            this.itemsList.Items.Add(item);
        }

        /// <summary>
        /// Copies the selected rows as text, one name-separator-value entry per row, with the
        /// entries joined by a resource separator. Only the url-encoded body list and itemsList are
        /// read, and each uses its own pair of separators.
        /// </summary>
        private void CopySelectedToClipboard(object sender, EventArgs e)
        {
            List<string> nodeData = new List<string>();
            string combinedValues = "";
            if (this.mainTabs.SelectedTab == this.bodyTabPage)
            {
                if (this.bodyTypeTabControl.SelectedTab == this.formUrlEncodedTabPage)
                {
                    foreach (ListViewItem item in this.formUrlEncodedListView.SelectedItems)
                    {
                        nodeData.Add(item.Text + GetString(19892) + item.SubItems[1].Text);
                    }
                    combinedValues = String.Join((string)GetString(20242), nodeData.ToArray());
                }
            }
            else if (this.mainTabs.SelectedTab == this.itemsTab)
            {
                foreach (ListViewItem item in this.itemsList.SelectedItems)
                {
                    nodeData.Add(item.Text + GetString(19880) + item.SubItems[1].Text);
                }
                combinedValues = String.Join((string)GetString(1436), nodeData.ToArray());
            }
            // Clipboard.SetText throws on an empty string, so nothing is copied when no rows are
            // selected, the form-data body type is showing, or another tab is active.
            if (string.IsNullOrEmpty(combinedValues))
            {
                return;
            }
            Clipboard.SetText(combinedValues);
        }
        /// <summary>
        /// Toggles the check box of the form-data row under the cursor on a double-click. Single
        /// clicks are ignored, and a double-click on empty space finds no item and does nothing.
        /// </summary>
        private void ToggleCheckOnDoubleClick(object sender, MouseEventArgs e)
        {
            if(e.Clicks <= 1)
            {
                return;
            }
            ListViewItem item = this.formDataListView.GetItemAt(e.X, e.Y);
            if (item == null)
            {
                return;
            }
            item.Checked = !item.Checked;
        }
        /// <summary>
        /// Writes the form's current state into httpActivity through ApplyToActivity.
        /// </summary>
        private void RefreshHttpActivity()
        {
            ApplyToActivity(this.httpActivity);
        }

        /// <summary>
        /// Unwraps the target and text box and passes the three flags on to
        /// InsertVarName.ShowVarName.
        /// </summary>
        internal static void ShowInsertVarName(object target, bool first, bool second, bool third, object textBox)
        {
            ((InsertVarName)target).ShowVarName(first, second, third, (TextBox)textBox);
        }

        internal static void ShowSelectVarName(object target, bool first, bool second, bool third, bool fourth)
        {
            ((SelectVarName)target).ShowVarName(first, second, third, fourth);
        }

        internal static void RemoveTabPage(object pages, object page)
        {
            ((TabControl.TabPageCollection)pages).Remove((TabPage)page);
        }

        /// <summary>
        /// Reads the static Instance, so callers can check it before using GetInstance.
        /// </summary>
        internal static bool IsInstanceNull()
        {
            return Instance == null;
        }

        /// <summary>
        /// Returns the static Instance, which can be null.
        /// </summary>
        internal static ControlAccessors GetInstance()
        {
            return Instance;
        }

        /// <summary>
        /// Must be matched by ResumeControlLayout on the same control, or the control keeps
        /// deferring layout.
        /// </summary>
        internal static void SuspendControlLayout(object control)
        {
            ((Control)control).SuspendLayout();
        }

        /// <summary>
        /// Must be matched by EndInitialize on the same object.
        /// </summary>
        internal static void BeginInitialize(object target)
        {
            ((ISupportInitialize)target).BeginInit();
        }

        internal static void SetAutoSize(object control, bool value)
        {
            ((Control)control).AutoSize = value;
        }

        internal static void SetLocation(object control, Point value)
        {
            ((Control)control).Location = value;
        }

        internal static void SetTabIndex(object control, int value)
        {
            ((Control)control).TabIndex = value;
        }

        internal static void SetFormattingEnabled(object control, bool value)
        {
            ((ListControl)control).FormattingEnabled = value;
        }

        /// <summary>
        /// Values must be an object array. An array with a more specific element type also passes
        /// the cast, because C# arrays of reference types are covariant.
        /// </summary>
        internal static void AddItemsRange(object items, object values)
        {
            ((ComboBox.ObjectCollection)items).AddRange((object[])values);
        }

        internal static void AddSelectedIndexChangedHandler(object comboBox, object handler)
        {
            ((ComboBox)comboBox).SelectedIndexChanged += (EventHandler)handler;
        }

        internal static void SetControlText(object control, object text)
        {
            ((Control)control).Text = (string)text;
        }

        internal static void AddControl(object controls, object control)
        {
            ((Control.ControlCollection)controls).Add((Control)control);
        }

        internal static object GetControls(object control)
        {
            // Returns the control's live collection, so controls added to it through AddControl
            // appear inside that control.
            return ((Control)control).Controls;
        }

        internal static object GetPanel2(object splitContainer)
        {
            return ((SplitContainer)splitContainer).Panel2;
        }

        internal static void SetSplitDock(object splitContainer, DockStyle value)
        {
            ((SplitContainer)splitContainer).Dock = value;
        }

        internal static void SetControlName(object control, object name)
        {
            ((Control)control).Name = (string)name;
        }

        internal static object GetPanel1(object splitContainer)
        {
            return ((SplitContainer)splitContainer).Panel1;
        }

        internal static void SetAnchor(object control, AnchorStyles value)
        {
            ((Control)control).Anchor = value;
        }

        internal static void SetControlSize(object control, Size value)
        {
            ((Control)control).Size = value;
        }

        internal static void SetControlDock(object control, DockStyle value)
        {
            ((Control)control).Dock = value;
        }

        internal static void SetPageTabIndex(object page, int value)
        {
            ((TabPage)page).TabIndex = value;
        }

        internal static void AddDoubleClickHandler(object control, object handler)
        {
            ((Control)control).DoubleClick += (EventHandler)handler;
        }

        internal static void SetColumnWidth(object column, int value)
        {
            ((ColumnHeader)column).Width = value;
        }

        internal static void SetItemText(object item, object text)
        {
            ((ToolStripItem)item).Text = (string)text;
        }

        internal static void SetItemSize(object item, Size value)
        {
            ((ToolStripItem)item).Size = value;
        }

        internal static void AddItemClickHandler(object item, object handler)
        {
            ((ToolStripItem)item).Click += (EventHandler)handler;
        }

        internal static void SetItemName(object item, object name)
        {
            ((ToolStripItem)item).Name = (string)name;
        }

        internal static void SetPadding(object control, Padding value)
        {
            ((Control)control).Padding = value;
        }

        internal static void SetPageLocation(object page, Point value)
        {
            ((TabPage)page).Location = value;
        }

        internal static Color GetGreenColor()
        {
            return Color.Green;
        }

        /// <summary>
        /// Values must be a ColumnHeader array; any other array type fails the cast.
        /// </summary>
        internal static void AddColumnsRange(object columns, object values)
        {
            ((ListView.ColumnHeaderCollection)columns).AddRange((ColumnHeader[])values);
        }

        internal static void SetView(object listView, View value)
        {
            ((ListView)listView).View = value;
        }

        internal static void SetFullRowSelect(object listView, bool value)
        {
            ((ListView)listView).FullRowSelect = value;
        }

        internal static void SetUseCompatibleStateImageBehavior(object listView, bool value)
        {
            ((ListView)listView).UseCompatibleStateImageBehavior = value;
        }

        internal static object GetComboItems(object comboBox)
        {
            return ((ComboBox)comboBox).Items;
        }

        internal static void SetMultiline(object textBox, bool value)
        {
            ((TextBoxBase)textBox).Multiline = value;
        }

        internal static void AddLinkClickedHandler(object linkLabel, object handler)
        {
            ((LinkLabel)linkLabel).LinkClicked += (LinkLabelLinkClickedEventHandler)handler;
        }

        internal static void SetUseVisualStyleBackColor(object button, bool value)
        {
            ((ButtonBase)button).UseVisualStyleBackColor = value;
        }

        internal static void SetTabStop(object linkLabel, bool value)
        {
            ((LinkLabel)linkLabel).TabStop = value;
        }

        internal static void SetVarName(object selector, object name)
        {
            ((SelectVarName)selector).VarName = (string)name;
        }

        internal static void AddClickHandler(object control, object handler)
        {
            ((Control)control).Click += (EventHandler)handler;
        }

        internal static void ResumeControlLayout(object control, bool performLayout)
        {
            ((Control)control).ResumeLayout(performLayout);
        }

        internal static void PerformControlLayout(object control)
        {
            ((Control)control).PerformLayout();
        }

        internal static void EndInitialize(object target)
        {
            ((ISupportInitialize)target).EndInit();
        }

        internal static void SetChecked(object checkBox, bool value)
        {
            ((CheckBox)checkBox).Checked = value;
        }

        /// <summary>
        /// Converts an int to decimal exactly, so 30 becomes 30m, ready for SetNumericValue.
        /// </summary>
        internal static decimal ToDecimal(int value)
        {
            return (decimal)value;
        }

        /// <summary>
        /// NumericUpDown.Value throws ArgumentOutOfRangeException for a value outside the control's
        /// Minimum and Maximum, so those must be set first.
        /// </summary>
        internal static void SetNumericValue(object numeric, decimal value)
        {
            ((NumericUpDown)numeric).Value = value;
        }

        /// <summary>
        /// Returns the new subitem so the caller can set more properties on it.
        /// </summary>
        internal static object AddSubItem(object subItems, object text)
        {
            return ((ListViewItem.ListViewSubItemCollection)subItems).Add((string)text);
        }

        internal static object GetSubItems(object item)
        {
            return ((ListViewItem)item).SubItems;
        }

        internal static void SetItemChecked(object item, bool value)
        {
            ((ListViewItem)item).Checked = value;
        }

        internal static object GetVarName(object selector)
        {
            return ((SelectVarName)selector).VarName;
        }

        internal static decimal GetNumericValue(object numeric)
        {
            return ((NumericUpDown)numeric).Value;
        }

        /// <summary>
        /// Truncates toward zero, so 2.7m gives 2 and -2.7m gives -2. Values outside the int range
        /// throw OverflowException.
        /// </summary>
        internal static int ToInt(decimal value)
        {
            return (int)value;
        }

        /// <summary>
        /// GetItemsEnumerator, MoveNext3 and GetCurrent together walk a ListView item collection.
        /// MoveNext3 must return true before GetCurrent is read, and it returns false once the
        /// items run out.
        /// </summary>
        internal static object GetItemsEnumerator(object items)
        {
            return ((ListView.ListViewItemCollection)items).GetEnumerator();
        }

        internal static object GetItemText(object item)
        {
            return ((ListViewItem)item).Text;
        }

        internal static void ClearPairs(object pairs)
        {
            ((List<KeyValuePair<string, string>>)pairs).Clear();
        }

        /// <summary>
        /// The index must be below the subitem count, and that count includes the item's own text
        /// as cell 0.
        /// </summary>
        internal static object GetSubItemAt(object subItems, int index)
        {
            return ((ListViewItem.ListViewSubItemCollection)subItems)[index];
        }

        internal static void ClearStrings(object strings)
        {
            ((List<string>)strings).Clear();
        }

        internal static object GetCurrent(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).Current;
        }

        internal static bool IsItemChecked(object item)
        {
            return ((ListViewItem)item).Checked;
        }

        internal static object GetSubItemText(object subItem)
        {
            return ((ListViewItem.ListViewSubItem)subItem).Text;
        }

        internal static bool MoveNext3(object enumerator)
        {
            return ((System.Collections.IEnumerator)enumerator).MoveNext();
        }
    }
}
