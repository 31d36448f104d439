/*
 * A Windows Forms editor for an ExcelInfoActivity: it shows the activity's three variable names,
 * Excel name and activity name in controls, and copies the edited values back. The constructor
 * builds the controls, fills the combo box with Excel names, sets display flags on the variable
 * selectors and assigns SaveToActivity to SaveActivity. SetActivity must run before SaveActivity
 * is invoked, since both use the excelActivity field.
 */
using App.Startup;
using ExcelActivityUi;
using litexcel;
using litsdk;
using StringResources;
using System.ComponentModel;
using System.Windows.Forms;

namespace App.ExcelInfo
{
    internal partial class ExcelInfoEditor : ILitUI
    {
        /// <summary>
        /// Set only by SetActivity and null until then, so saving earlier throws
        /// NullReferenceException.
        /// </summary>
        private ExcelInfoActivity excelActivity;
        private IContainer components = null;
        private ComboBox excelComboBox;
        private Label label1;
        private SelectVarName sheetNamesVarName;
        private SelectVarName sheetHeaderVarName;
        private Label label2;
        private SelectVarName sheetRowCountVarName;
        private Label label3;
        private Label label4;
        private Label label5;
        public ExcelInfoEditor()
        {
            App.Startup.Bootstrapper.Initialize();
            InitializeComponent();
            ActivityComboFiller.PopulateExcelNames(excelComboBox);
            // The names and header selectors get the same flag pattern, and the row count selector
            // a different one.
            sheetNamesVarName.ShowVarName(false, true, false, false);
            sheetRowCountVarName.ShowVarName(false, false, true, false);
            sheetHeaderVarName.ShowVarName(false, true, false, false);
            SaveActivity = SaveToActivity;
        }

        public override string ActivityType
        {
            get
            {
                return StringTable.j4r2aovKf2(12190);
            }
        }

        public override void SetActivity(Activity activity)
        {
            // activity must be an ExcelInfoActivity; any other type leaves excelActivity null, and the
            // next line throws NullReferenceException.
            excelActivity = activity as ExcelInfoActivity;
            sheetNamesVarName.VarName = excelActivity.SheetNamesVarName;
            sheetHeaderVarName.VarName = excelActivity.SheetHeaderVarName;
            sheetRowCountVarName.VarName = excelActivity.SheetRowCountVarName;
            // Setting Text rather than selecting an item keeps a stored name even if it is not in
            // the list.
            excelComboBox.Text = excelActivity.ExcelName;
            tbActivityName.Text = activity.Name;
        }

        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, hence the check.
            if (disposing && null != components)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void SaveToActivity()
        {
            // Mirrors SetActivity field by field, so a field added there must be added here too.
            excelActivity.SheetNamesVarName = sheetNamesVarName.VarName;
            excelActivity.SheetHeaderVarName = sheetHeaderVarName.VarName;
            excelActivity.SheetRowCountVarName = sheetRowCountVarName.VarName;
            excelActivity.ExcelName = excelComboBox.Text;
            excelActivity.Name = tbActivityName.Text;
        }
    }
}
