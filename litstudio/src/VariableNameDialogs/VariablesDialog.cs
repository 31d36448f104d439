using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using litcore;
using litsdk;

namespace VariableNameDialogs
{
    /// <summary>
    /// Adds, types, gives an initial value to and removes the project's variables; shows each
    /// variable's value from the last run.
    /// </summary>
    internal class VariablesDialog : Form
    {
        internal static readonly string[] TypeNames = { "文本", "整数", "纯文本列表", "表" };
        private readonly Project project;
        private readonly List<Variable> variables;
        internal readonly ListView list = new ListView();
        internal readonly TextBox nameBox = new TextBox();
        internal readonly ComboBox typeBox = new ComboBox();
        internal readonly TextBox initBox = new TextBox();
        internal readonly Button addButton = new Button();
        internal readonly Button removeButton = new Button();
        internal readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        public VariablesDialog(Project project)
        {
            this.project = project;
            variables = new List<Variable>(project.Variables);
            list.View = View.Details;
            list.FullRowSelect = true;
            list.HideSelection = false;
            list.MultiSelect = false;
            list.SetBounds(12, 12, 560, 240);
            list.Columns.Add("Name", 130);
            list.Columns.Add("Type", 90);
            list.Columns.Add("Initial value", 150);
            list.Columns.Add("Value", 170);
            list.SelectedIndexChanged += List_SelectedIndexChanged;
            AddLabel("Name", 12, 264);
            nameBox.SetBounds(12, 282, 150, 21);
            AddLabel("Type", 170, 264);
            typeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            typeBox.Items.AddRange(TypeNames);
            typeBox.SelectedIndex = 0;
            typeBox.SetBounds(170, 282, 110, 21);
            AddLabel("Initial value", 288, 264);
            initBox.SetBounds(288, 282, 130, 21);
            addButton.Text = "Add";
            addButton.SetBounds(426, 280, 70, 25);
            addButton.Click += AddButton_Click;
            removeButton.Text = "Remove";
            removeButton.SetBounds(502, 280, 70, 25);
            removeButton.Click += RemoveButton_Click;
            okButton.Text = "OK";
            okButton.SetBounds(416, 322, 75, 25);
            okButton.Click += OkButton_Click;
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.SetBounds(497, 322, 75, 25);
            ClientSize = new Size(584, 357);
            Controls.AddRange(new Control[] { list, nameBox, typeBox, initBox, addButton, removeButton, okButton, cancelButton });
            CancelButton = cancelButton;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Variables";
            Fill();
        }

        private void AddLabel(string text, int x, int y)
        {
            Controls.Add(new Label { Text = text, Location = new Point(x, y), AutoSize = true });
        }

        private void Fill()
        {
            list.Items.Clear();
            foreach (Variable v in variables)
            {
                string init = v.VariableType == VariableType.整数 ? v.InitIntValue.ToString() : v.InitStrValue;
                list.Items.Add(new ListViewItem(new[] { v.Name, TypeNames[(int)v.VariableType], init, v.ToString() }));
            }
        }

        private void List_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (list.SelectedIndices.Count == 0) return;
            Variable v = variables[list.SelectedIndices[0]];
            nameBox.Text = v.Name;
            typeBox.SelectedIndex = (int)v.VariableType;
            initBox.Text = v.VariableType == VariableType.整数 ? v.InitIntValue.ToString() : v.InitStrValue;
        }

        /// <summary>
        /// Adds the variable in the boxes, or changes the one of that name.
        /// </summary>
        private void AddButton_Click(object sender, EventArgs e)
        {
            string name = nameBox.Text.Trim();
            VariableType type = (VariableType)typeBox.SelectedIndex;
            int number = 0;
            if (name.Length == 0)
            {
                MessageBox.Show(this, "A variable needs a name.", Text);
                return;
            }
            if (type == VariableType.整数 && initBox.Text.Trim().Length > 0 && !int.TryParse(initBox.Text.Trim(), out number))
            {
                MessageBox.Show(this, "Not a number: " + initBox.Text, Text);
                return;
            }
            // A new object, so that Cancel leaves the project's variable as it was
            Variable variable = new Variable { Name = name, VariableType = type, InitStrValue = type == VariableType.整数 ? "" : initBox.Text, InitIntValue = number };
            variable.Reset();
            int index = variables.FindIndex(v => v.Name == name);
            if (index < 0) variables.Add(variable);
            else variables[index] = variable;
            Fill();
        }

        private void RemoveButton_Click(object sender, EventArgs e)
        {
            if (list.SelectedIndices.Count == 0) return;
            variables.RemoveAt(list.SelectedIndices[0]);
            Fill();
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            project.Variables.Clear();
            project.Variables.AddRange(variables);
            DialogResult = DialogResult.OK;
        }
    }
}
