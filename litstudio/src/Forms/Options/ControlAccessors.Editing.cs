/*
 * Binds an HTTP request activity to the options form's controls in both directions, and edits
 * three key/value list views (request headers, form data, URL-encoded fields) through a context
 * menu and an inline edit panel. SetActivity fills the controls from the activity, and
 * ApplyToActivity writes them back; OnRunClick uses ApplyToActivity to build a separate copy that
 * runs on a worker thread. Opening the context menu stores its source list in contextMenu.Tag, and
 * the New, Edit and Save handlers read the list from there. A list with three columns is the
 * form-data layout, where the first column is a checkbox marking file fields; two-column lists
 * hold the key and value directly.
 */
using litcore.activity;
using litcore.type;
using litsdk;
using StringResources;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
namespace Forms.Options {
	internal partial class ControlAccessors : IActivityView {
		/// <summary>
		/// Expects an HttpRequestActivity, because the cast result is dereferenced at once. Rows
		/// are appended to the three list views, not cleared first.
		/// </summary>
		public override void SetActivity(litsdk.Activity activity) {
			httpActivity = activity as HttpRequestActivity;
			addressTextBox.Text = httpActivity.Address;
			methodComboBox.Text = httpActivity.Method;
			saveToVarSelector.VarName = httpActivity.SaveToVarName;
			tbActivityName.Text = httpActivity.Name;
			allowRedirectCheckBox.Checked = httpActivity.AllowAutoRedirect;
			limitNumeric.Value = httpActivity.TimeOutSecond;
			postTableSelector.VarName = httpActivity.PostTableVar;
			fourthComboBox.Text = httpActivity.RawType;
			binaryFilePathTextBox.Text = httpActivity.BinaryFilePath;
			responseHeaderSelector.VarName = httpActivity.ResponseHeaderSaveToVar;
			cookieSelector.VarName = httpActivity.CookieVarName;
			saveToFileSelector.VarName = httpActivity.SaveToFileVar;
			attachDownCheckBox.Checked = httpActivity.AttachDown;
			// The tab order must match the BodyType enum values, since the tab index and the enum
			// are cast into each other here and in ApplyToActivity.
			bodyTypeTabControl.SelectedIndex = (int)httpActivity.BodyType;
			attachPathTextBox.Text = httpActivity.AttachPath;
			httpStatusSelector.VarName = httpActivity.HttpStatusVarName;
			notAttachOnNon200CheckBox.Checked = httpActivity.NotAttachDownIfNot200;
			encodingComboBox.Text = httpActivity.Encoding;
			cookieSelector.VarName = httpActivity.CookieVarName;
			fourthTextBox.Text = httpActivity.RawContent;
			foreach (KeyValuePair<string, string> header in httpActivity.RequestHeaders) {
				ListViewItem item = new ListViewItem(){Text = header.Key};
				item.SubItems.Add(header.Value);
				itemsList.Items.Add(item);
			}
			foreach (KeyValuePair<string, string> formData in httpActivity.FormDatas) {
				// Form-data rows leave the first column empty so it works as the checkbox; the key
				// goes in SubItems[1] and the value in SubItems[2].
				ListViewItem item = new ListViewItem();
				item.SubItems.Add(formData.Key);
				item.SubItems.Add(formData.Value);
				// A checked row marks this key as a file field, which ApplyToActivity rebuilds
				// from the check state.
				if (httpActivity.FormFileKeys.Contains(formData.Key)) {
					item.Checked = true;
				}
				formDataListView.Items.Add(item);
			}
			foreach (KeyValuePair<string, string> encoded in httpActivity.FormUrlEncodes) {
				ListViewItem item = new ListViewItem(){Text = encoded.Key};
				formUrlEncodedListView.Items.Add(item);
				item.SubItems.Add(encoded.Value);
			}
		}
		/// <summary>
		/// Inverse of SetActivity. Each collection is cleared and rebuilt in row display order, so
		/// reordering or removing rows in the lists carries over directly.
		/// </summary>
		private void ApplyToActivity(HttpRequestActivity activity) {
			activity.Address = addressTextBox.Text;
			activity.Method = methodComboBox.Text;
			activity.SaveToVarName = saveToVarSelector.VarName;
			activity.AllowAutoRedirect = allowRedirectCheckBox.Checked;
			activity.TimeOutSecond = (int)limitNumeric.Value;
			activity.PostTableVar = postTableSelector.VarName;
			activity.RawType = fourthComboBox.Text;
			activity.BinaryFilePath = binaryFilePathTextBox.Text;
			activity.ResponseHeaderSaveToVar = responseHeaderSelector.VarName;
			activity.CookieVarName = cookieSelector.VarName;
			activity.SaveToFileVar = saveToFileSelector.VarName;
			activity.AttachDown = attachDownCheckBox.Checked;
			activity.BodyType = (BodyType)bodyTypeTabControl.SelectedIndex;
			// The attach path and the encoding are trimmed, but the address, the raw content and
			// the list values are stored as typed.
			activity.AttachPath = attachPathTextBox.Text.Trim();
			activity.HttpStatusVarName = httpStatusSelector.VarName;
			activity.NotAttachDownIfNot200 = notAttachOnNon200CheckBox.Checked;
			activity.Encoding = encodingComboBox.Text.Trim();
			activity.RawContent = fourthTextBox.Text;
			activity.Name = tbActivityName.Text;
			activity.RequestHeaders.Clear();
			foreach (ListViewItem item in itemsList.Items) {
				activity.RequestHeaders.Add(new KeyValuePair<string,string>(item.Text, item.SubItems[1].Text));
			}
			activity.FormUrlEncodes.Clear();
			foreach (ListViewItem item in formUrlEncodedListView.Items) {
				activity.FormUrlEncodes.Add(new KeyValuePair<string,string>(item.Text, item.SubItems[1].Text));
			}
			// File keys come only from checked rows, while every form-data row, checked or not,
			// becomes a FormDatas entry.
			activity.FormFileKeys.Clear();
			activity.FormDatas.Clear();
			foreach (ListViewItem item in formDataListView.Items) {
				if (item.Checked) {
					activity.FormFileKeys.Add(item.SubItems[1].Text);
				}
			}
			foreach (ListViewItem item in formDataListView.Items) {
				activity.FormDatas.Add(new KeyValuePair<string,string>(item.SubItems[1].Text, item.SubItems[2].Text));
			}
		}
		/// <summary>
		/// Runs a fresh activity built from the current control values, so the activity being
		/// edited is left unchanged.
		/// </summary>
		private void OnRunClick(object sender, EventArgs e) {
			ExecutionScope scope = new ExecutionScope();
			scope.Owner = this;
			scope.Activity = new HttpRequestActivity();
			ApplyToActivity(scope.Activity);
			scope.Context = API.GetDesignActivityContext();
			// Replaces the result variable with a unique name, a string-table prefix plus a new
			// GUID, so test runs don't write into the user's chosen variable.
			scope.Activity.SaveToVarName = StringTable.GetString(19722) + Guid.NewGuid().ToString();
			// The empty temporary variable is registered in the design context so the run has a
			// target to store its result.
			scope.TempVariable = new Variable(){Name = scope.Activity.SaveToVarName, StrValue = ""};
			scope.Context.Variables.Add(scope.TempVariable);
			// Disabled to block overlapping runs. Run then executes on a background thread, away
			// from the UI thread.
			runButton.Enabled = false;
			new Thread(new ThreadStart(scope.Run)).Start();
		}
		private void OnMethodChanged(object sender, EventArgs e) {
		}
		private void OnContextMenuOpening(object sender, CancelEventArgs e) {
			ListView listView = contextMenu.SourceControl as ListView;
			// Edit and the move items require exactly one selected row; move up also needs it not
			// to be first, and move down needs it not to be last.
			editMenuItem.Enabled = listView.SelectedItems.Count == 1;
			toVariablesMenuItem.Enabled = removeMenuItem.Enabled = listView.SelectedItems.Count > 0;
			moveUpMenuItem.Enabled = listView.Items.Count > 0 && listView.SelectedItems.Count == 1 && listView.Items.IndexOf(listView.SelectedItems[0]) > 0;
			moveDownMenuItem.Enabled = listView.Items.Count > 0 && listView.SelectedItems.Count == 1 && listView.Items.IndexOf(listView.SelectedItems[0]) < listView.Items.Count - 1;
			// Kept in Tag so the later New, Edit and Save handlers know which list the menu was
			// opened on.
			contextMenu.Tag = contextMenu.SourceControl;
			// Adding default items is offered only on the request-header list.
			addDefaultItemMenuItem.Visible = listView.Equals(itemsList);
			copyMenuItem.Visible = listView.SelectedItems.Count > 0 && ((mainTabs.SelectedTab == bodyTabPage && bodyTypeTabControl.SelectedTab == formUrlEncodedTabPage) || mainTabs.SelectedTab == itemsTab);
		}
		private void OnBinaryPathLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			InsertVarName.InsertTextBox(binaryFilePathTextBox, fifthLink.Text);
		}
		/// <summary>
		/// Commits the edit panel into the list stored in the menu's Tag, then hides the panel by
		/// removing it from its parent.
		/// </summary>
		private void OnSaveEditClick(object sender, EventArgs e) {
			ListView listView = contextMenu.Tag as ListView;
			SyncListRows(listView);
			contentPanel.Parent.Controls.Remove(contentPanel);
		}
		/// <summary>
		/// Updates or inserts a row by key, matched case-insensitively; only the first match is
		/// changed. For example, key "Accept" updates an existing "accept" row and keeps the new
		/// spelling out of the key column. The key is trimmed, the value is not.
		/// </summary>
		private void SyncListRows(ListView listView) {
			string key = keyTextBox.Text.Trim();
			string value = valueTextBox.Text;
			ListViewItem found = null;
			foreach (ListViewItem item in listView.Items) {
				// Three columns means the form-data layout, where the key is in SubItems[1] and
				// the value in SubItems[2].
				if (listView.Columns.Count == 3) {
					if (item.SubItems[1].Text.Equals(key, StringComparison.OrdinalIgnoreCase)) {
						found = item;
						item.SubItems[2].Text = value;
						item.Checked = checkColumnCheckBox.Checked;
						break;
					}
				}
				else {
					if (item.Text.Equals(key, StringComparison.OrdinalIgnoreCase)) {
						found = item;
						item.SubItems[1].Text = value;
						item.Checked = checkColumnCheckBox.Checked;
						break;
					}
				}
			}
			if (found != null) {
				return;
			}
			// No match was found, so a new row is appended at the end. In the three-column case,
			// adding the key as a subitem leaves the first column empty for the checkbox.
			found = new ListViewItem();
			if (listView.Columns.Count == 3) {
				found.Checked = checkColumnCheckBox.Checked;
				found.SubItems.Add(key);
			}
			else {
				found.Text = key;
			}
			found.SubItems.Add(value);
			listView.Items.Add(found);
		}
		private void OnCancelEditClick(object sender, EventArgs e) {
			contentPanel.Parent.Controls.Remove(contentPanel);
		}
		private void OnValueLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
			InsertVarName.InsertTextBox(valueTextBox, insertVarLinkLabel.Text);
		}
		/// <summary>
		/// Opens the edit panel blank; the file checkbox is shown only for the form-data list.
		/// </summary>
		private void OnNewMenuClick(object sender, EventArgs e) {
			ListView listView = contextMenu.Tag as ListView;
			valueTextBox.ResetText();
			innerSplit.Panel2.Controls.Add(contentPanel);
			contentPanel.BringToFront();
			checkColumnCheckBox.Checked = false;
			checkColumnCheckBox.Visible = listView.Columns.Count == 3;
			keyTextBox.ResetText();
		}
		private void OnEditMenuClick(object sender, EventArgs e) {
			ListView listView = contextMenu.Tag as ListView;
			// Relies on exactly one selected row, which the Edit menu item's enable rule ensures.
			checkColumnCheckBox.Checked = listView.Columns.Count == 3 && listView.SelectedItems[0].Checked;
			innerSplit.Panel2.Controls.Add(contentPanel);
			contentPanel.BringToFront();
			if (listView.Columns.Count == 3) {
				keyTextBox.Text = listView.SelectedItems[0].SubItems[1].Text;
				valueTextBox.Text = listView.SelectedItems[0].SubItems[2].Text;
			}
			else {
				keyTextBox.Text = listView.SelectedItems[0].Text;
				valueTextBox.Text = listView.SelectedItems[0].SubItems[1].Text;
			}
			checkColumnCheckBox.Visible = listView.Columns.Count == 3;
		}
	}
}
