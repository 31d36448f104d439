using System.Drawing;
using System.Windows.Forms;

namespace ElementEditor
{
    /// <summary>
    /// Locates an element on the phone: the locator strategy and the value to look for.
    /// </summary>
    internal class ElementEditorPanel : UserControl
    {
        private readonly ComboBox cbElementType = new ComboBox();
        private readonly TextBox tbElementData = new TextBox();

        public ElementEditorPanel()
        {
            // Editable, so a saved strategy that is not among the items still shows.
            cbElementType.DropDownStyle = ComboBoxStyle.DropDown;
            cbElementType.Items.AddRange(new object[] { "id", "xpath", "class name", "accessibility id", "-android uiautomator", "-ios predicate string" });
            cbElementType.Location = new Point(0, 10);
            cbElementType.Size = new Size(130, 20);
            tbElementData.Location = new Point(136, 10);
            tbElementData.Size = new Size(340, 21);
            tbElementData.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            Controls.Add(cbElementType);
            Controls.Add(tbElementData);
            Size = new Size(487, 43);
        }

        public void SetElementType(string type)
        {
            cbElementType.Text = type ?? "";
        }

        public string GetElementType()
        {
            return cbElementType.Text.Trim();
        }

        public void SetElementData(string data)
        {
            tbElementData.Text = data ?? "";
        }

        public string GetElementData()
        {
            return tbElementData.Text;
        }
    }
}
