/*
 * Editor panel for a GetResourceActivity. SetActivity copies the activity's name, variable names,
 * match lists and source types into the controls, and the SaveActivity delegate set in the
 * constructor writes the control values back into the same object. SetActivity must run before
 * SaveActivity, because activity stays null until then. Each match list is shown one entry per
 * line and split back on line breaks when saved. InitializeComponent creates the controls and
 * places them in scActivityUI's first panel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using litcore.activity;
using litcore.type;
using litsdk;
using StringResources;

namespace ResourceActivityEditor
{
    internal class GetResourceActivityPanel : IActivityView
    {
        private Label lblHtmlVar;
        private Label lblContains;
        private Label lblNotContains;
        private TextBox tbContains;
        private TextBox tbNotContains;
        private Label lblSaveVar;
        private SelectVarName svnSaveVar;
        private CheckBox cbHtmlContext;
        private CheckBox cbHtmlCache;
        private Label lblSource;
        private InsertVarName ivnNotContains;
        private InsertVarName ivnContains;
        private CheckBox cbCapture;
        private CheckBox cbClipboard;
        private SelectVarName svnHtmlVar;
        /// <summary>
        /// Set only by SetActivity, through a reference cast, so SaveActivity changes the instance
        /// that was passed in rather than a copy.
        /// </summary>
        private GetResourceActivity activity;

        public GetResourceActivityPanel()
        {
            InitializeComponent();
            // The save logic is a lambda that dereferences activity, so invoking it before
            // SetActivity throws a NullReferenceException.
            SaveActivity = () =>
            {
                activity.SaveVarName = svnSaveVar.VarName;
                activity.HtmlVarName = svnHtmlVar.VarName;
                // Trim removes leading and trailing blank lines, so only inner blank lines can
                // produce empty entries.
                var containsText = tbContains.Text.Trim();
                var notContainsText = tbNotContains.Text.Trim();
                if (!string.IsNullOrEmpty(containsText))
                {
                    // Drops "\r" before splitting on "\n", so Windows line breaks from the TextBox
                    // give clean entries; a blank line in the middle still yields an empty string
                    // entry.
                    activity.Contains = containsText.Replace("\r", "").Split('\n').ToList();
                }
                else
                {
                    activity.Contains = new List<string>();
                }
                // SourceTypes is rebuilt from the four check boxes on every save, so an unchecked
                // box removes its source.
                activity.SourceTypes.Clear();
                if (cbHtmlCache.Checked)
                    activity.SourceTypes.Add(SourceType.HtmlCache);
                if (cbHtmlContext.Checked)
                    activity.SourceTypes.Add(SourceType.HtmlContext);
                if (cbClipboard.Checked)
                    activity.SourceTypes.Add(SourceType.Clipboard);
                if (cbCapture.Checked)
                    activity.SourceTypes.Add(SourceType.Capture);
                // Parsed the same way as Contains, so "a\r\nb" becomes ["a", "b"]. The empty
                // branch matters because splitting an empty string would give a list holding one
                // empty entry.
                if (!string.IsNullOrEmpty(notContainsText))
                {
                    activity.NotContains = notContainsText.Replace("\r", "").Split('\n').ToList();
                }
                else
                {
                    activity.NotContains = new List<string>();
                }
                // The name is trimmed on save, so surrounding spaces typed into the box are not
                // stored.
                activity.Name = tbActivityName.Text.Trim();
            };
            svnSaveVar.ShowVarName(false, true, false, false);
            svnHtmlVar.ShowVarName(true, false, false, false);
            ivnContains.ShowVarName(true, false, true, tbContains);
            ivnNotContains.ShowVarName(true, false, true, tbNotContains);
        }

        public override void SetActivity(Activity step)
        {
            // A non-GetResourceActivity argument leaves activity null, and the next line then
            // throws.
            activity = step as GetResourceActivity;
            tbActivityName.Text = activity.Name;
            svnHtmlVar.VarName = activity.HtmlVarName;
            svnSaveVar.VarName = activity.SaveVarName;
            // Joining with Environment.NewLine reverses the split done on save, so a load followed
            // by a save keeps each entry. The exception is blank entries at the start or end,
            // which the save-time Trim drops.
            tbNotContains.Text = string.Join(Environment.NewLine, activity.NotContains);
            tbContains.Text = string.Join(Environment.NewLine, activity.Contains);
            // Boxes are only ever set to checked here, never cleared, so this relies on a fresh
            // panel whose boxes start unchecked.
            if (activity.SourceTypes.Contains(SourceType.HtmlContext))
                cbHtmlContext.Checked = true;
            if (activity.SourceTypes.Contains(SourceType.HtmlCache))
                cbHtmlCache.Checked = true;
            if (activity.SourceTypes.Contains(SourceType.Capture))
                cbCapture.Checked = true;
            if (activity.SourceTypes.Contains(SourceType.Clipboard))
                cbClipboard.Checked = true;
        }

        /// <summary>
        /// Layout on the split container and on the panel stays suspended while the controls are
        /// created and positioned, and resumes at the end, so layout runs once. Control names and
        /// captions are looked up in StringTable by index.
        /// </summary>
        private void InitializeComponent()
        {
            lblHtmlVar = new Label();
            svnHtmlVar = new SelectVarName();
            lblContains = new Label();
            lblNotContains = new Label();
            tbContains = new TextBox();
            tbNotContains = new TextBox();
            lblSaveVar = new Label();
            svnSaveVar = new SelectVarName();
            lblSource = new Label();
            cbHtmlCache = new CheckBox();
            cbHtmlContext = new CheckBox();
            ivnContains = new InsertVarName();
            ivnNotContains = new InsertVarName();
            cbClipboard = new CheckBox();
            cbCapture = new CheckBox();
            ((ISupportInitialize)scActivityUI).BeginInit();
            scActivityUI.Panel1.SuspendLayout();
            scActivityUI.Panel2.SuspendLayout();
            scActivityUI.SuspendLayout();
            SuspendLayout();

            scActivityUI.Panel1.Controls.Add(ivnNotContains);
            scActivityUI.Panel1.Controls.Add(ivnContains);
            scActivityUI.Panel1.Controls.Add(cbCapture);
            scActivityUI.Panel1.Controls.Add(cbClipboard);
            scActivityUI.Panel1.Controls.Add(cbHtmlContext);
            scActivityUI.Panel1.Controls.Add(cbHtmlCache);
            scActivityUI.Panel1.Controls.Add(svnSaveVar);
            scActivityUI.Panel1.Controls.Add(lblSaveVar);
            scActivityUI.Panel1.Controls.Add(tbNotContains);
            scActivityUI.Panel1.Controls.Add(tbContains);
            scActivityUI.Panel1.Controls.Add(svnHtmlVar);
            scActivityUI.Panel1.Controls.Add(lblNotContains);
            scActivityUI.Panel1.Controls.Add(lblContains);
            scActivityUI.Panel1.Controls.Add(lblSource);
            scActivityUI.Panel1.Controls.Add(lblHtmlVar);

            lblHtmlVar.AutoSize = true;
            lblHtmlVar.Location = new Point(31, 55);
            lblHtmlVar.Name = StringTable.GetString(0);
            lblHtmlVar.Size = new Size(77, 12);
            lblHtmlVar.TabIndex = 0;
            lblHtmlVar.Text = StringTable.GetString(1444);

            svnHtmlVar.Location = new Point(114, 50);
            svnHtmlVar.Name = StringTable.GetString(1460);
            svnHtmlVar.Size = new Size(178, 23);
            svnHtmlVar.TabIndex = 1;
            svnHtmlVar.VarName = "";

            lblContains.AutoSize = true;
            lblContains.Location = new Point(29, 90);
            lblContains.Name = StringTable.GetString(296);
            lblContains.Size = new Size(77, 24);
            lblContains.TabIndex = 0;
            lblContains.Text = StringTable.GetString(1488);

            lblNotContains.AutoSize = true;
            lblNotContains.Location = new Point(305, 90);
            lblNotContains.Name = StringTable.GetString(866);
            lblNotContains.Size = new Size(77, 24);
            lblNotContains.TabIndex = 0;
            lblNotContains.Text = StringTable.GetString(1522);

            tbContains.Location = new Point(114, 87);
            tbContains.Multiline = true;
            tbContains.Name = StringTable.GetString(1554);
            tbContains.ScrollBars = ScrollBars.Vertical;
            tbContains.Size = new Size(156, 94);
            tbContains.TabIndex = 3;

            tbNotContains.Location = new Point(389, 87);
            tbNotContains.Multiline = true;
            tbNotContains.Name = StringTable.GetString(1578);
            tbNotContains.ScrollBars = ScrollBars.Vertical;
            tbNotContains.Size = new Size(156, 94);
            tbNotContains.TabIndex = 3;

            lblSaveVar.AutoSize = true;
            lblSaveVar.Location = new Point(17, 200);
            lblSaveVar.Name = StringTable.GetString(1608);
            lblSaveVar.Size = new Size(89, 12);
            lblSaveVar.TabIndex = 5;
            lblSaveVar.Text = StringTable.GetString(1624);

            svnSaveVar.Location = new Point(113, 196);
            svnSaveVar.Name = StringTable.GetString(1642);
            svnSaveVar.Size = new Size(179, 23);
            svnSaveVar.TabIndex = 6;
            svnSaveVar.VarName = "";

            lblSource.AutoSize = true;
            lblSource.Location = new Point(29, 16);
            lblSource.Name = StringTable.GetString(894);
            lblSource.Size = new Size(77, 12);
            lblSource.TabIndex = 0;
            lblSource.Text = StringTable.GetString(1668);

            cbHtmlCache.AutoSize = true;
            cbHtmlCache.Location = new Point(116, 15);
            cbHtmlCache.Name = StringTable.GetString(1684);
            cbHtmlCache.Size = new Size(48, 16);
            cbHtmlCache.TabIndex = 8;
            cbHtmlCache.Text = StringTable.GetString(1700);
            cbHtmlCache.UseVisualStyleBackColor = true;

            cbHtmlContext.AutoSize = true;
            cbHtmlContext.Location = new Point(170, 15);
            cbHtmlContext.Name = StringTable.GetString(1708);
            cbHtmlContext.Size = new Size(48, 16);
            cbHtmlContext.TabIndex = 8;
            cbHtmlContext.Text = StringTable.GetString(1722);
            cbHtmlContext.UseVisualStyleBackColor = true;

            ivnContains.Location = new Point(276, 90);
            ivnContains.Name = StringTable.GetString(1730);
            ivnContains.Size = new Size(16, 16);
            ivnContains.TabIndex = 9;

            ivnNotContains.Location = new Point(551, 90);
            ivnNotContains.Name = StringTable.GetString(1754);
            ivnNotContains.Size = new Size(16, 16);
            ivnNotContains.TabIndex = 10;

            cbClipboard.AutoSize = true;
            cbClipboard.Location = new Point(225, 16);
            cbClipboard.Name = StringTable.GetString(1784);
            cbClipboard.Size = new Size(60, 16);
            cbClipboard.TabIndex = 8;
            cbClipboard.Text = StringTable.GetString(1802);
            cbClipboard.UseVisualStyleBackColor = true;

            cbCapture.AutoSize = true;
            cbCapture.Location = new Point(291, 16);
            cbCapture.Name = StringTable.GetString(1812);
            cbCapture.Size = new Size(48, 16);
            cbCapture.TabIndex = 8;
            cbCapture.Text = StringTable.GetString(1830);
            cbCapture.UseVisualStyleBackColor = true;

            Name = StringTable.GetString(1838);
            scActivityUI.Panel1.ResumeLayout(false);
            scActivityUI.Panel1.PerformLayout();
            scActivityUI.Panel2.ResumeLayout(false);
            scActivityUI.Panel2.PerformLayout();
            ((ISupportInitialize)scActivityUI).EndInit();
            scActivityUI.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
