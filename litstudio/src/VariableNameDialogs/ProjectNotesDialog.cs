/*
 * Lets the user edit a Project's start variables, return variables and notes. The constructor
 * copies the project's values into the controls, and the OK handler writes them back onto the same
 * Project before setting DialogResult to OK.
 */
using System;
using System.Windows.Forms;
using litcore;
using litsdk;

namespace VariableNameDialogs
{
	internal partial class ProjectNotesDialog : Form
	{
		private Project project;

		public ProjectNotesDialog(Project project)
		{
			Support.StaticHelpers.Initialize();
			InitializeComponent();

			this.project = project;
			// A null or empty list keeps the list InitializeComponent loaded from resources.
			if (project.StartVars != null && project.StartVars.Count > 0) //写入的值
				startVarsSelector.VarNames = project.StartVars;

			if (project.ReturnVars != null && project.ReturnVars.Count > 0) //返回的值
				returnVarsSelector.VarNames = project.ReturnVars;

			if (project.Notes != null) //备注
				notesTextBox.Text = project.Notes;

			startVarsSelector.ShowVarName(true, false, true, false);
			returnVarsSelector.ShowVarName(true, true, true, true);
		}

		private void OkButton_Click(object sender, EventArgs e)
		{
			project.StartVars = startVarsSelector.VarNames;
			project.ReturnVars = returnVarsSelector.VarNames;
			project.Notes = notesTextBox.Text.Trim();
			DialogResult = DialogResult.OK;
		}
	}
}
