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
        internal readonly DataGridView grid = new DataGridView();
        internal readonly Button okButton = new Button();
        private readonly Button cancelButton = new Button();

        public VariablesDialog(Project project)
        {
            this.project = project;
            grid.AllowUserToAddRows = true;
            grid.AllowUserToDeleteRows = true;
            grid.Location = new Point(12, 12);
            grid.Size = new Size(560, 300);
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "VarName", HeaderText = "Name", Width = 130 });
            var type = new DataGridViewComboBoxColumn { Name = "VarType", HeaderText = "Type", Width = 100 };
            type.Items.AddRange(TypeNames);
            grid.Columns.Add(type);
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "InitValue", HeaderText = "Initial value", Width = 140 });
            grid.Columns.Add(new DataGridViewTextBoxColumn { Name = "Value", HeaderText = "Value", ReadOnly = true, Width = 140 });
            foreach (Variable v in project.Variables)
            {
                string init = v.VariableType == VariableType.整数 ? v.InitIntValue.ToString() : v.InitStrValue;
                grid.Rows.Add(v.Name, TypeNames[(int)v.VariableType], init, v.ToString());
            }
            okButton.Text = "OK";
            okButton.Location = new Point(416, 322);
            okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            okButton.Click += OkButton_Click;
            cancelButton.Text = "Cancel";
            cancelButton.DialogResult = DialogResult.Cancel;
            cancelButton.Location = new Point(497, 322);
            cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            ClientSize = new Size(584, 357);
            Controls.Add(grid);
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            CancelButton = cancelButton;
            MinimizeBox = MaximizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Variables";
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            grid.EndEdit();
            var variables = new List<Variable>();
            foreach (DataGridViewRow row in grid.Rows)
            {
                if (row.IsNewRow) continue;
                string name = (row.Cells[0].Value as string ?? "").Trim();
                string init = row.Cells[2].Value as string ?? "";
                VariableType type = (VariableType)Math.Max(0, Array.IndexOf(TypeNames, row.Cells[1].Value as string));
                if (name.Length == 0 || variables.Exists(v => v.Name == name))
                {
                    MessageBox.Show(this, "Each variable needs its own name: " + name, Text);
                    return;
                }
                int number = 0;
                if (type == VariableType.整数 && init.Trim().Length > 0 && !int.TryParse(init.Trim(), out number))
                {
                    MessageBox.Show(this, "Not a number: " + init, Text);
                    return;
                }
                Variable old = project.Variables.Find(v => v.Name == name && v.VariableType == type);
                Variable variable = old ?? new Variable { Name = name, VariableType = type };
                variable.InitStrValue = type == VariableType.整数 ? "" : init;
                variable.InitIntValue = number;
                if (old == null) variable.Reset();
                variables.Add(variable);
            }
            project.Variables.Clear();
            project.Variables.AddRange(variables);
            DialogResult = DialogResult.OK;
        }
    }
}
