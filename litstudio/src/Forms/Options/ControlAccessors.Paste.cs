using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using litsdk;

namespace Forms.Options
{
    internal partial class ControlAccessors : IActivityView
    {
        internal static ControlAccessors Instance;

        /// <summary>
        /// Fills the list the menu was opened on from the clipboard text: "key: value" lines (headers
        /// copied from a browser) or a "k=v&amp;…" query.
        /// </summary>
        private void OnMoreMenuClick(object sender, EventArgs e)
        {
            ListView listView = this.contextMenu.Tag as ListView;
            List<KeyValuePair<string, string>> pairs = new List<KeyValuePair<string, string>>();
            foreach (string line in Clipboard.GetText().Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                Match header = Regex.Match(line, "^([^:=&]+):(.*)$");
                if (header.Success)
                {
                    pairs.Add(new KeyValuePair<string, string>(header.Groups[1].Value.Trim(), header.Groups[2].Value.Trim()));
                    continue;
                }
                foreach (string part in line.Trim().TrimStart('?').Split(new char[] { '&' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    string[] pair = part.Split(new char[] { '=' }, 2);
                    pairs.Add(new KeyValuePair<string, string>(HttpUtility.UrlDecode(pair[0], Encoding.UTF8), pair.Length > 1 ? HttpUtility.UrlDecode(pair[1], Encoding.UTF8) : ""));
                }
            }
            foreach (KeyValuePair<string, string> pair in pairs)
            {
                // Three-column lists keep the key in column 1, as SetActivity builds them.
                ListViewItem item = new ListViewItem();
                if (listView.Columns.Count == 3)
                {
                    item.SubItems.Add(pair.Key);
                }
                else
                {
                    item.Text = pair.Key;
                }
                item.SubItems.Add(pair.Value);
                listView.Items.Add(item);
            }
        }
    }
}
