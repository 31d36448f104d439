/*
 * Fills a WinForms combo box with the distinct, non-empty Excel names set on the design-time open
 * activities, resolving variables through the design context, then selects the first entry.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using litsdk;
using litexcel;

namespace ExcelActivityUi
{
    internal class ActivityComboFiller
    {
        public static void PopulateExcelNames(ComboBox comboBox)
        {
            // convert excel name variables to real values
            comboBox.Items.Clear();

            List<Activity> acts = API.GetDesignActivity(typeof(OpenActivity).FullName);
            ActivityContext context = API.GetDesignActivityContext();
            foreach (Activity act in acts)
            {
                OpenActivity openexcel = act as OpenActivity;
                if (openexcel == null)
                {
                    continue;
                }
                // Variable references in the name are resolved first, so two activities naming the
                // same resolved workbook give one item.
                string item = context.ReplaceVar(openexcel.ExcelName);
                if(String.IsNullOrEmpty(item))
                {
                    continue;
                }
                if (comboBox.Items.Contains(item))
                {
                    continue;
                }
                comboBox.Items.Add(item);
            }
            // Setting SelectedIndex to 0 on an empty list would throw, so an empty list is left
            // with nothing selected.
            if (comboBox.Items.Count > 0)
            {
                comboBox.SelectedIndex = 0;
            }
        }
    }
}
