/*
 * Shows a tabbed options dialog whose check box mirrors litstudio.Option.option.AutoSave and saves
 * each toggle at once.
 */
using System;
using System.Windows.Forms;

namespace AutoSaveUi
{
  internal partial class OptionsForm : Form
  {
    public OptionsForm()
    { this.InitializeComponent();
// If AutoSave is true, setting Checked here raises CheckedChanged and so saves the options once on
// opening.
SetCheckedState(this.autoSaveCheckBox, litstudio.Option.option.AutoSave); }

    private void AutoSaveCheckBox_CheckedChanged(object sender, EventArgs e)
    { litstudio.Option.option.AutoSave = this.autoSaveCheckBox.Checked;
      SaveOptions(); }

    protected override void Dispose(bool disposing)
    { if (disposing && null != this.components)
      { this.components.Dispose(); }
      base.Dispose(disposing);
    }

    internal static void SetCheckedState(object checkBox, bool isChecked)
    { ((CheckBox)checkBox).Checked = isChecked; }

    internal static void SaveOptions()
    { litstudio.Option.Save(); }

    /// <summary>
    /// All control names and captions in InitializeComponent come through this by numeric id.
    /// </summary>
    internal static object GetResourceString(int id)
    { return StringResources.StringTable.iJJv37ax8o(id); }
  }
}
