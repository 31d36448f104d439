using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace litsdk
{
    /// <summary>
    /// 设计中变量的筛选：文本、列表、整数、表
    /// </summary>
    static class VarFilter
    {
        public static List<string> Names(bool str, bool list, bool num, bool table)
        {
            ActivityContext context = API.GetDesignActivityContext?.Invoke();
            if (context == null) return new List<string>();
            return context.Variables.FindAll(v =>
                (str && v.VariableType == VariableType.文本) || (list && v.VariableType == VariableType.纯文本列表)
                || (num && v.VariableType == VariableType.整数) || (table && v.VariableType == VariableType.表))
                .Select(v => v.Name).ToList();
        }
    }

    /// <summary>
    /// 按钮：列出设计的变量，把 {$变量名} 插入绑定的文本框
    /// </summary>
    public class InsertVarName : UserControl
    {
        readonly Label button = new Label();
        readonly ContextMenuStrip menu = new ContextMenuStrip();
        TextBox[] targets = new TextBox[0];
        TextBox lastTarget;
        bool str = true, list, num = true;

        public InsertVarName()
        {
            button.Dock = DockStyle.Fill;
            button.BorderStyle = BorderStyle.FixedSingle;
            button.TextAlign = ContentAlignment.MiddleCenter;
            button.Cursor = Cursors.Hand;
            button.Text = "$";
            button.Font = new Font(Font.FontFamily, 7f);
            button.Click += (s, e) => ShowMenu();
            Controls.Add(button);
            Size = new Size(16, 16);
        }

        /// <summary>
        /// 选择列出的变量类型，并绑定文本框
        /// </summary>
        public void ShowVarName(bool showUnknowVar, bool showConfigVal, bool showRootProperty, params TextBox[] textBoxes)
        {
            str = showUnknowVar;
            list = showConfigVal;
            num = showRootProperty;
            targets = textBoxes ?? new TextBox[0];
            foreach (TextBox t in targets) t.Enter += (s, e) => lastTarget = (TextBox)s;
        }

        /// <summary>
        /// 列出的变量名
        /// </summary>
        public List<string> VarNames()
        {
            return VarFilter.Names(str, list, num, false);
        }

        void ShowMenu()
        {
            menu.Items.Clear();
            foreach (string name in VarNames())
            {
                menu.Items.Add(name, null, (s, e) => Insert(((ToolStripItem)s).Text));
            }
            if (menu.Items.Count > 0) menu.Show(button, new Point(0, button.Height));
        }

        /// <summary>
        /// 把 {$name} 插入最后获得焦点的（或第一个）绑定文本框
        /// </summary>
        public void Insert(string name)
        {
            TextBox target = lastTarget ?? targets.FirstOrDefault();
            if (target != null) InsertTextBox(target, "{$" + name + "}");
        }

        /// <summary>
        /// 在光标处插入文本
        /// </summary>
        public static void InsertTextBox(TextBox textBox, string text)
        {
            int start = textBox.SelectionStart;
            textBox.SelectedText = text;
            textBox.SelectionStart = start + text.Length;
            textBox.Focus();
        }
    }

    /// <summary>
    /// 列出设计中某几类变量的选择控件
    /// </summary>
    public abstract class VarNamePicker : UserControl
    {
        bool str = true, list = true, num = true, table = true;

        /// <summary>
        /// 列出的变量类型：文本、列表、整数、表
        /// </summary>
        public void ShowVarName(bool str, bool list, bool num, bool table)
        {
            this.str = str;
            this.list = list;
            this.num = num;
            this.table = table;
            Reload();
        }

        /// <summary>
        /// 列出的变量名
        /// </summary>
        protected List<string> Names()
        {
            return VarFilter.Names(str, list, num, table);
        }

        protected abstract void Reload();
    }

    /// <summary>
    /// 选择一个变量；不在列表中的名称也会保留
    /// </summary>
    public class SelectVarName : VarNamePicker
    {
        readonly ComboBox combo = new ComboBox();

        public SelectVarName()
        {
            combo.Dock = DockStyle.Fill;
            combo.DropDownStyle = ComboBoxStyle.DropDown;
            combo.DropDown += (s, e) => Reload();
            Controls.Add(combo);
            Size = new Size(162, 23);
        }

        protected override void Reload()
        {
            string text = combo.Text;
            combo.Items.Clear();
            combo.Items.AddRange(Names().ToArray());
            combo.Text = text;
        }

        public string VarName
        {
            get { return combo.Text.Trim(); }
            set { combo.Text = value ?? ""; }
        }
    }

    /// <summary>
    /// 选择多个变量：显示选中的名称，下拉为带复选框的列表
    /// </summary>
    public class SelectMultVarName : VarNamePicker
    {
        readonly TextBox text = new TextBox();
        readonly Button button = new Button();
        readonly CheckedListBox checkedList = new CheckedListBox();
        readonly ToolStripDropDown dropDown = new ToolStripDropDown();
        List<string> varNames = new List<string>();
        bool reloading;

        public SelectMultVarName()
        {
            text.ReadOnly = true;
            text.Dock = DockStyle.Fill;
            button.Dock = DockStyle.Right;
            button.Width = 22;
            button.Text = "▼";
            button.Click += (s, e) => ShowList();
            text.Click += (s, e) => ShowList();
            checkedList.CheckOnClick = true;
            checkedList.BorderStyle = BorderStyle.None;
            checkedList.ItemCheck += CheckedList_ItemCheck;
            dropDown.Padding = Padding.Empty;
            dropDown.Items.Add(new ToolStripControlHost(checkedList) { Padding = Padding.Empty, AutoSize = false });
            Controls.Add(text);
            Controls.Add(button);
            Size = new Size(287, 23);
        }

        protected override void Reload()
        {
            reloading = true;
            checkedList.Items.Clear();
            foreach (string name in Names().Union(varNames).ToList())
            {
                checkedList.Items.Add(name, varNames.Contains(name));
            }
            reloading = false;
        }

        void ShowList()
        {
            Reload();
            dropDown.Items[0].Size = new Size(Width, Math.Max(40, Math.Min(200, checkedList.Items.Count * 18 + 6)));
            dropDown.Show(this, new Point(0, Height));
        }

        void CheckedList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            if (reloading) return;
            string name = (string)checkedList.Items[e.Index];
            varNames.Remove(name);
            if (e.NewValue == CheckState.Checked) varNames.Add(name);
            text.Text = string.Join(", ", varNames);
        }

        /// <summary>
        /// 选中的变量名；null 视为空
        /// </summary>
        public List<string> VarNames
        {
            get { return new List<string>(varNames); }
            set
            {
                varNames = value == null ? new List<string>() : new List<string>(value);
                text.Text = string.Join(", ", varNames);
                Reload();
            }
        }
    }
}
