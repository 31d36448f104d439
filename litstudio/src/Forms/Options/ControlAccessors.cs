/*
 * Sets up the editor view whose state is held in an HttpRequestActivity field. The constructor
 * builds the designer controls, fills the encoding list with four localized entries, and picks the
 * first item in two combo boxes. It then attaches each variable-name picker to the text box it
 * inserts into, takes the last tab page out of the tab control, and finally hands
 * RefreshHttpActivity to SaveActivity.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using litcore.activity;
using litsdk;
using litcore;
using System.Data;

namespace Forms.Options
{
    internal partial class ControlAccessors : IActivityView
    {
        private TextBox addressTextBox;
        private ComboBox encodingComboBox;
        private Label titleLabel;
        private SelectVarName saveToVarSelector;
        private Button runButton;
        private ComboBox methodComboBox;
        private SplitContainer outerSplit;
        private SplitContainer innerSplit;
        private CheckBox allowRedirectCheckBox;
        private NumericUpDown limitNumeric;
        private Label countLabel;
        private InsertVarName pageInsertName;
        private Label hintLabel;
        private ContextMenuStrip contextMenu;
        private System.ComponentModel.IContainer components;
        private ToolStripMenuItem newMenuItem;
        private ToolStripMenuItem editMenuItem;
        private ToolStripMenuItem removeMenuItem;
        private ToolStripSeparator menuSeparator;
        private ToolStripMenuItem moveUpMenuItem;
        private TabControl mainTabs;
        private TabPage itemsTab;
        private ListView itemsList;
        private ColumnHeader nameColumn;
        private ColumnHeader valueColumn;
        private ToolStripSeparator secondMenuSeparator;
        private ToolStripMenuItem moreMenuItem;
        private TabPage bodyTabPage;
        private TabControl bodyTypeTabControl;
        private TabPage nestedFirstTab;
        private Label nestedLabel;
        private TabPage formUrlEncodedTabPage;
        private ListView formUrlEncodedListView;
        private ColumnHeader nestedNameColumn;
        private ColumnHeader nestedValueColumn;
        private TabPage formDataTabPage;
        private ListView formDataListView;
        private ColumnHeader thirdNameColumn;
        private ColumnHeader thirdValueColumn;
        private ColumnHeader thirdTypeColumn;
        private TabPage fourthTab;
        private ComboBox fourthComboBox;
        private InsertVarName fourthInsertName;
        private TextBox fourthTextBox;
        private TabPage fifthTab;
        private LinkLabel fifthLink;
        private InsertVarName fifthInsertName;
        private TextBox binaryFilePathTextBox;
        private Label fifthLabel;
        private TabPage sixthTab;
        private CheckBox notAttachOnNon200CheckBox;
        private InsertVarName sixthInsertName;
        private TextBox attachPathTextBox;
        private Label sixthLabel;
        private CheckBox attachDownCheckBox;
        private Label seventhLabel;
        private Label eighthLabel;
        private LinkLabel eighthLink;
        private LinkLabel ninthLink;
        private SelectVarName saveToFileSelector;
        private LinkLabel tenthLink;
        private TabPage seventhTab;
        private SelectVarName postTableSelector;
        private SelectVarName httpStatusSelector;
        private Label ninthLabel;
        private Label tenthLabel;
        private Label eleventhLabel;
        private Label twelfthLabel;
        private Label thirteenthLabel;
        private SelectVarName responseHeaderSelector;
        private SelectVarName cookieSelector;
        private TabPage lastTab;
        private Panel contentPanel;
        private Button firstButton;
        private Button secondButton;
        private CheckBox checkColumnCheckBox;
        private LinkLabel insertVarLinkLabel;
        private InsertVarName insertNameA;
        private InsertVarName insertNameB;
        private TextBox valueTextBox;
        private TextBox keyTextBox;
        private Label lastLabelA;
        private Label lastLabelB;
        private ToolStripMenuItem toVariablesMenuItem;
        private LinkLabel fourthLink;
        private ToolStripMenuItem addDefaultItemMenuItem;
        private ToolStripMenuItem copyMenuItem;
        private ToolStripMenuItem moveDownMenuItem;
        /// <summary>
        /// The activity this view edits; the constructor leaves it unassigned, so it stays null
        /// until set elsewhere.
        /// </summary>
        private HttpRequestActivity httpActivity;

        public ControlAccessors()
        {
            // Must run first, because every control field above is null until InitializeComponent
            // creates it, and each later line would then throw.
            InitializeComponent();
            // The array order fixes each entry's index in encodingComboBox: the first StringTable
            // string ends up at index 0, which is the default selected below.
            String[] arr = { StringResources.StringTable.GetString(3528), StringResources.StringTable.GetString(3558), StringResources.StringTable.GetString(3542), (string)GetString(17262) };
            foreach (String v in arr)
                encodingComboBox.Items.Add(v);
            // Index 0 only exists if InitializeComponent already filled fourthComboBox; with an
            // empty list this setter throws ArgumentOutOfRangeException.
            fourthComboBox.SelectedIndex = 0;
            // Runs after the loop has added the four items, so index 0 always refers to the first
            // localized encoding entry.
            encodingComboBox.SelectedIndex = 0;
            // Overloads whose last argument is a TextBox bind the picker to that box, here the
            // address field; the three-boolean overloads below take a plain false instead.
            pageInsertName.ShowVarName(true, false, true, addressTextBox);
            saveToVarSelector.ShowVarName(true, false, false, false);
            cookieSelector.ShowVarName(true, false, false, false);
            saveToFileSelector.ShowVarName(true, false, false, false);
            responseHeaderSelector.ShowVarName(true, false, false, false);
            fourthInsertName.ShowVarName(true, false, true, fourthTextBox);
            fifthInsertName.ShowVarName(true, false, true, binaryFilePathTextBox);
            insertNameB.ShowVarName(true, false, true, keyTextBox);
            insertNameA.ShowVarName(true, false, true, valueTextBox);
            sixthInsertName.ShowVarName(true, false, true, attachPathTextBox);

            // The panel is detached from lastTab before the tab is dropped, so contentPanel is
            // still reachable through its field and is no longer parented to the removed page.
            lastTab.Controls.Remove(contentPanel);
            // Removing the page hides it from the user, but lastTab itself is not disposed here.
            mainTabs.TabPages.Remove(lastTab);
            // Unlike the selectors above, these two pass false as the first argument, and they
            // differ from each other in the last two flags.
            httpStatusSelector.ShowVarName(false, false, true, false);
            postTableSelector.ShowVarName(false, false, false, true);

            // Assigned only after every control is configured, so whatever calls SaveActivity
            // never sees a half-built view.
            SaveActivity = RefreshHttpActivity;
        }

    }
}
