using System.ComponentModel;
using System.Windows.Forms;
using litcore;
using litsdk;

namespace VariableNameDialogs
{
	partial class ProjectNotesDialog
	{
		private IContainer components;
		private Label startVarsLabel;
		private Label notesLabel;
		private SelectMultVarName startVarsSelector;
		private TextBox notesTextBox;
		private Button okButton;
		private SelectMultVarName returnVarsSelector;
		private Label returnVarsLabel;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ProjectNotesDialog));
			startVarsLabel = new Label();
			notesLabel = new Label();
			notesTextBox = new TextBox();
			okButton = new Button();
			startVarsSelector = new SelectMultVarName();
			returnVarsSelector = new SelectMultVarName();
			returnVarsLabel = new Label();
			SuspendLayout();
			// 
			// startVarsLabel
			// 
			startVarsLabel.AutoSize = true;
			startVarsLabel.Location = new System.Drawing.Point(21, 24);
			startVarsLabel.Name = StringResources.StringTable.iJJv37ax8o(0);
			startVarsLabel.Size = new System.Drawing.Size(53, 12);
			startVarsLabel.TabIndex = 0;
			startVarsLabel.Text = StringResources.StringTable.iJJv37ax8o(10976);
			// 
			// notesLabel
			// 
			notesLabel.AutoSize = true;
			notesLabel.Location = new System.Drawing.Point(21, 95);
			notesLabel.Name = StringResources.StringTable.iJJv37ax8o(296);
			notesLabel.Size = new System.Drawing.Size(53, 12);
			notesLabel.TabIndex = 0;
			notesLabel.Text = StringResources.StringTable.iJJv37ax8o(10988);
			// 
			// notesTextBox
			// 
			notesTextBox.Location = new System.Drawing.Point(80, 95);
			notesTextBox.Multiline = true;
			notesTextBox.Name = StringResources.StringTable.iJJv37ax8o(11000);
			notesTextBox.Size = new System.Drawing.Size(287, 119);
			notesTextBox.TabIndex = 2;
			// 
			// okButton
			// 
			okButton.Location = new System.Drawing.Point(175, 226);
			okButton.Name = StringResources.StringTable.iJJv37ax8o(11018);
			okButton.Size = new System.Drawing.Size(75, 23);
			okButton.TabIndex = 3;
			okButton.Text = StringResources.StringTable.iJJv37ax8o(11036);
			okButton.UseVisualStyleBackColor = true;
			okButton.Click += OkButton_Click;
			// 
			// startVarsSelector
			// 
			startVarsSelector.Location = new System.Drawing.Point(80, 21);
			startVarsSelector.Name = StringResources.StringTable.iJJv37ax8o(11044);
			startVarsSelector.Size = new System.Drawing.Size(287, 23);
			startVarsSelector.TabIndex = 1;
			startVarsSelector.VarNames = (System.Collections.Generic.List<string>) resources.GetObject(StringResources.StringTable.iJJv37ax8o(11076));
			// 
			// returnVarsSelector
			// 
			returnVarsSelector.Location = new System.Drawing.Point(80, 56);
			returnVarsSelector.Name = StringResources.StringTable.iJJv37ax8o(11126);
			returnVarsSelector.Size = new System.Drawing.Size(287, 23);
			returnVarsSelector.TabIndex = 5;
			returnVarsSelector.VarNames = (System.Collections.Generic.List<string>) resources.GetObject(StringResources.StringTable.iJJv37ax8o(11152));
			// 
			// returnVarsLabel
			// 
			returnVarsLabel.AutoSize = true;
			returnVarsLabel.Location = new System.Drawing.Point(21, 60);
			returnVarsLabel.Name = StringResources.StringTable.iJJv37ax8o(866);
			returnVarsLabel.Size = new System.Drawing.Size(53, 12);
			returnVarsLabel.TabIndex = 4;
			returnVarsLabel.Text = StringResources.StringTable.iJJv37ax8o(11196);
			// 
			// ProjectNotesDialog
			// 
			AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(390, 265);
			Controls.Add(returnVarsSelector);
			Controls.Add(returnVarsLabel);
			Controls.Add(okButton);
			Controls.Add(notesTextBox);
			Controls.Add(startVarsSelector);
			Controls.Add(notesLabel);
			Controls.Add(startVarsLabel);
			MaximizeBox = false;
			Name = StringResources.StringTable.iJJv37ax8o(11212);
			StartPosition = FormStartPosition.CenterParent;
			Text = StringResources.StringTable.iJJv37ax8o(11236);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
