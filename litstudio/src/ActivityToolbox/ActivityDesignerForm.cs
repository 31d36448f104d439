/*
 * Builds a searchable tree of available activities and hands out only the panel holding it, so
 * users can drag activity entries into a designer. GetDesignerPanel creates the form, stores it in
 * Instance, themes the tree, wires dragging and search, and fills the tree once. PopulateTree
 * rebuilds every node from a fixed set of loop entries plus groups that AddGroupNode fills from
 * ActivityLoader. Those groups are filtered by the search text and the three platform flags, which
 * RefreshActivities and ReloadWithOptions set before rebuilding.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using litsdk;
using litcore;
using litcore.activity;
using ProductInfo;


namespace ActivityToolbox
{
    internal sealed class ActivityDesignerForm : Form
    {
        #region InitializeComponent
        private System.Windows.Forms.Panel designerPanel;
        private System.Windows.Forms.TreeView activityTreeView;
        private System.Windows.Forms.TextBox searchTextBox;
        /// <summary>
        /// The sample Common, Find and Clear nodes added here only last until the first
        /// PopulateTree call, which clears the tree.
        /// </summary>
        private void InitializeComponent()
        {
            this.designerPanel = new System.Windows.Forms.Panel();
            this.searchTextBox = new System.Windows.Forms.TextBox();
            this.activityTreeView = new System.Windows.Forms.TreeView();

            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Find");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Clear");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Common", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2});

            this.designerPanel.SuspendLayout();
            this.SuspendLayout();

            // designerPanel
            this.designerPanel.BackColor = System.Drawing.Color.White;
            this.designerPanel.Controls.Add(this.activityTreeView);
            this.designerPanel.Controls.Add(this.searchTextBox);
            this.designerPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.designerPanel.Location = new System.Drawing.Point(0, 0);
            this.designerPanel.Name = nameof(designerPanel);
            this.designerPanel.Padding = new System.Windows.Forms.Padding(5);
            this.designerPanel.Size = new System.Drawing.Size(434, 311);
            this.designerPanel.TabIndex = 0;

            // searchTextBox
            this.searchTextBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.searchTextBox.Dock = System.Windows.Forms.DockStyle.Top;
            this.searchTextBox.Location = new System.Drawing.Point(5, 5);
            this.searchTextBox.Name = "searchTextBox";
            this.searchTextBox.Size = new System.Drawing.Size(424, 23);
            this.searchTextBox.TabIndex = 0;
            this.searchTextBox.TabStop = false;

            // activityTreeView
            this.activityTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.activityTreeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.activityTreeView.FullRowSelect = true;
            this.activityTreeView.HotTracking = true;
            this.activityTreeView.Location = new System.Drawing.Point(5, 28);
            this.activityTreeView.Name = "activityTreeView";
            treeNode1.Name = "Node0";
            treeNode1.Text = "Find";
            treeNode2.Name = "Node1";
            treeNode2.Text = "Clear";
            treeNode3.Name = "Node0";
            treeNode3.Text = "Common";
            this.activityTreeView.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode3});
            this.activityTreeView.ShowLines = false;
            this.activityTreeView.Size = new System.Drawing.Size(424, 278);
            this.activityTreeView.TabIndex = 1;
            this.activityTreeView.TabStop = false;

            // ActivityDesignerForm
            this.ClientSize = new System.Drawing.Size(434, 311);
            this.Controls.Add(this.designerPanel);
            this.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Name = nameof(ActivityDesignerForm);
            this.Load += new System.EventHandler(this.OnFormLoad);

            this.designerPanel.ResumeLayout(false);
            this.designerPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion

        [DllImport("uxtheme.dll", EntryPoint = "SetWindowTheme", CharSet = CharSet.Unicode)]
        private static extern int SetWindowTheme(IntPtr hWnd, string pszSubAppName, string pszSubIdList);

        /// <summary>
        /// Each GetDesignerPanel call replaces this with a new form, giving other code a way to
        /// reach RefreshActivities and ReloadWithOptions.
        /// </summary>
        public static ActivityDesignerForm Instance = null;
        private static List<string> names = new List<string>();
        /// <summary>
        /// When a flag is false, activities marked with that platform are skipped; showWinForm also
        /// hides the Window and Browser groups entirely.
        /// </summary>
        internal bool showWinForm = true;
        internal bool showLinux = true;
        internal bool showFront = true;

        private ActivityDesignerForm()
        {
            this.InitializeComponent();
        }

        public static Panel GetDesignerPanel()
        {
            ActivityDesignerForm form = new ActivityDesignerForm();
            ActivityDesignerForm.Instance = form;

            // Reading Handle forces the native tree control to exist before the Explorer visual
            // theme is applied to it.
            SetWindowTheme(form.activityTreeView.Handle, "Explorer", null);

            form.activityTreeView.ItemDrag += new ItemDragEventHandler(OnItemDrag);

            // Every text change rebuilds the whole tree from scratch.
            form.searchTextBox.TextChanged += (sender, e) =>
            {
                form.PopulateTree();
            };

            form.PopulateTree();
            return form.designerPanel;
        }

        private static void OnItemDrag(object sender, ItemDragEventArgs e)
        {
            TreeView treeView = sender as TreeView;
            TreeNode node = (TreeNode)e.Item;
            // Group nodes are added by text alone and so have an empty Name, while activity
            // entries are keyed by the activity type's full name; only those keyed child nodes
            // start a drag, carrying the TreeNode itself.
            if (node.Level > 0)
                if (!string.IsNullOrEmpty(node.Name))
                    treeView.DoDragDrop(e.Item, DragDropEffects.Move);
        }

        private void PopulateTree()
        {
            string filter;

            // BeginUpdate and EndUpdate stop the tree repainting for each of the many node
            // additions.
            this.activityTreeView.BeginUpdate();
            this.activityTreeView.Nodes.Clear();

            TreeNode commonNode = activityTreeView.Nodes.Add("Loops");
            commonNode.Nodes.Add(typeof(LoopStartActivity).FullName, "Loop").EnsureVisible();
            commonNode.Nodes.Add(typeof(SequenceActivity).FullName, "Sequence").EnsureVisible();
            commonNode.Nodes.Add(typeof(SleepActivity).FullName, "Sleep").EnsureVisible();
            commonNode.Nodes.Add(typeof(ErrorCatchActivity).FullName, "Catch Error").EnsureVisible();
            commonNode.Nodes.Add(typeof(ProjectActivity).FullName, "Project").EnsureVisible();
            commonNode.Nodes.Add(typeof(EndActivity).FullName, "End").EnsureVisible();
            commonNode.Nodes.Add(typeof(HttpRequestActivity).FullName, "Http Requests").EnsureVisible();
            commonNode.ExpandAll();

            // The search text is lowercased and every "search" is removed from it; an empty box
            // gives an empty filter, and Contains("") then matches every activity.
            filter = this.searchTextBox.Text.ToLower().Replace("search", String.Empty);

            if (showWinForm)
            {
                TreeNode windowNode = this.AddGroupNode(activityTreeView.Nodes, "Window", ActivityGroup.Window, filter);

                this.AddGroupNode(windowNode.Nodes, "Actions", ActivityGroup.WindowAction, filter);

                TreeNode browserNode = this.AddGroupNode(activityTreeView.Nodes, "Browser", ActivityGroup.Browser, filter);
                browserNode.Expand();

                this.AddGroupNode(browserNode.Nodes, "Actions", ActivityGroup.BrowserAction, filter);

                this.AddGroupNode(browserNode.Nodes, "Accessibility", ActivityGroup.BrowserAccessibility, filter);
            }

            TreeNode databaseNode = this.AddGroupNode(activityTreeView.Nodes, "Database", ActivityGroup.Database, filter);

            this.AddGroupNode(databaseNode.Nodes, "Sql Server", ActivityGroup.SqlServer, filter);

            this.AddGroupNode(activityTreeView.Nodes, "Api", ActivityGroup.Api, filter).ExpandAll();

            this.AddGroupNode(activityTreeView.Nodes, "Mouse", ActivityGroup.Mouse, filter);

            this.AddGroupNode(activityTreeView.Nodes, "Keyboard", ActivityGroup.Keyboard, filter).Expand();

            this.AddGroupNode(activityTreeView.Nodes, "Files", ActivityGroup.Files, filter);

            this.AddGroupNode(activityTreeView.Nodes, "Excel", ActivityGroup.Excel, filter);

            this.AddGroupNode(activityTreeView.Nodes, "Web", ActivityGroup.Web, filter);

            this.AddGroupNode(activityTreeView.Nodes, "Logs", ActivityGroup.Log, filter);

            this.activityTreeView.EndUpdate();

            // This branch runs only when the text still reads "search" after the removal; for
            // example, "sesearcharch" reduces to "search" and opens the about dialog.
            if (filter == "search")
            {
                new AboutForm().ShowDialog();
            }
        }

        private TreeNode AddGroupNode(TreeNodeCollection nodes, string text, ActivityGroup group, string filter)
        {
            TreeNode groupNode = nodes.Add(text);
            // Only activities whose Group equals the requested group are collected; their infos
            // are then listed in ascending Index order.
            List<Activity> activities = ActivityLoader.GetActivities().FindAll(c => c.Group == group);

            foreach (ActivityInfo info in ActivityLoader.GetActivityInfos().FindAll(f => activities.Find(m => m.GetType().FullName == f.ActivityFullName) != null).OrderBy(o => o.Index).ToList())
            {
                // This lookup always succeeds, because the info list above was narrowed to infos
                // that have a matching activity.
                Activity activity = activities.Find(m => m.GetType().FullName == info.ActivityFullName);

                if (info.IsWinForm == true && showWinForm == false) { continue; }
                if (info.IsFront == true && showFront == false) { continue; }
                if (info.IsLinux == true && showLinux == false) { continue; }

                // The name is lowercased before matching but info.Search is not, so only its
                // lowercase text can match the lowercased filter.
                if (activity.Name.ToLower().Contains(filter) || info.Search.Contains(filter))
                {
                    string name = activity.Name;

                    if (activity is DecisionActivity) { name += " [Decision]"; }

                    groupNode.Nodes.Add(activity.GetType().FullName, name);
                }
            }
            // The group node is returned even when it has no children, so callers can nest
            // subgroups under it or expand it.
            return groupNode;
        }

        public void RefreshActivities()
        {
            this.searchTextBox.Clear();
            this.showWinForm = true;
            this.showLinux = true;
            this.showFront = true;
            this.PopulateTree();
        }

        public void ReloadWithOptions(bool winForm, bool front, bool linux)
        {
            // If the box held text, clearing it raises TextChanged and rebuilds once with the old
            // flags; the call below then rebuilds with the new ones.
            this.searchTextBox.Clear();
            this.showWinForm = winForm;
            this.showLinux = linux;
            this.showFront = front;
            this.PopulateTree();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
        }
    }
}
