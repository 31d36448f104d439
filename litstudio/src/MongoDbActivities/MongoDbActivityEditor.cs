/*
 * Loads a MongoDBActivity into an editor panel and writes the edited values back to it.
 * SetActivity copies the activity's fields into the controls and checks the radio button for its
 * stored command type. The constructor binds SaveActivity to SaveConfig, and SaveConfig writes
 * through the activity field, so SetActivity must run first. When a command radio button becomes
 * checked, its handler reconfigures the save-variable picker.
 */
using litnosql;
using litsdk;
using System;
using System.Windows.Forms;

namespace MongoDbActivities
{
    internal partial class MongoDbActivityEditor : ILitUI
    {
        /// <summary>
        /// Stays null until SetActivity assigns it, and SaveConfig dereferences it without a check.
        /// </summary>
        MongoDBActivity activity;

        public MongoDbActivityEditor()
        {
            InitializeComponent();
            InitForm();

            // Whoever invokes SaveActivity runs SaveConfig, which copies the control values back
            // into the current activity.
            this.SaveActivity = new Action(SaveConfig);
        }

        public override string ActivityType
        {
            get
            {
                return "MgDBClass";
            }
        }

        public override void SetActivity(Activity act)
        {
            // act must be a MongoDBActivity. Any other type leaves activity null, and the next line
            // then throws.
            activity = act as MongoDBActivity;

            veSaveVarName.VarName = activity.SaveVarName;
            this.tbActivityName.Text = activity.Name;
            this.veServerConn.Text = activity.ServerConn;
            this.tbDataBase.Text = activity.DataBase;
            this.veCollection.Text = activity.Collection;
            mvVarNames.VarNames = activity.VarNameList;

            // Setting Checked raises the matching CheckedChanged handler, so the save-variable
            // picker is set up for the loaded type. If the type matches none of the four branches,
            // no button is checked here and any earlier check stays.
            MongodbCmdType mct = activity.MongodbCmdType;
            if (MongodbCmdType.Find == mct)
                rbFind.Checked = true;
            else if (MongodbCmdType.Insert == mct)
                rbInsert.Checked = true;
            else if (MongodbCmdType.Other == mct)
                rbOther.Checked = true;
            else if (MongodbCmdType.Update == mct)
                rbUpdate.Checked = true;
        }

        private void InitForm()
        {
            ivServerConn.ShowVarName(true, false, true, veServerConn);
            ivDataBase.ShowVarName(true, false, true, tbDataBase);
            ivCollection.ShowVarName(true, false, true, veCollection);
            mvVarNames.ShowVarName(true, false, false, false);
            veSaveVarName.ShowVarName(true, true, false, false);
        }

        private void SaveConfig()
        {
            activity.Name = this.tbActivityName.Text;
            // Server, database and collection are trimmed before storing, while the name and
            // variable selections are stored as they are.
            activity.ServerConn = veServerConn.Text.Trim();
            activity.DataBase = tbDataBase.Text.Trim();
            activity.SaveVarName = veSaveVarName.VarName;
            activity.Collection = veCollection.Text.Trim();
            activity.VarNameList = mvVarNames.VarNames;

            // The first checked button wins. If none is checked, MongodbCmdType keeps its previous
            // value.
            if (rbFind.Checked)
            {
                activity.MongodbCmdType = MongodbCmdType.Find;
                return;
            }
            if (rbInsert.Checked)
            {
                activity.MongodbCmdType = MongodbCmdType.Insert;
                return;
            }
            if (rbUpdate.Checked)
            {
                activity.MongodbCmdType = MongodbCmdType.Update;
                return;
            }
            if (rbOther.Checked)
            {
                activity.MongodbCmdType = MongodbCmdType.Other;
                return;
            }
        }

        /// <summary>
        /// CheckedChanged fires for the button that loses the check as well as the one that gains
        /// it, so each handler acts only when its own button is checked.
        /// </summary>
        private void rbFind_CheckedChanged(object sender, EventArgs e)
        {
            if (rbFind.Checked)
            {
                veSaveVarName.ShowVarName(true, false, false, false);
            }
        }

        private void rbInsert_CheckedChanged(object sender, EventArgs e)
        {
            if (rbInsert.Checked)
            {
                veSaveVarName.ShowVarName(false, false, false, false);
            }
        }

        private void rbUpdate_CheckedChanged(object sender, EventArgs e)
        {
            if (rbUpdate.Checked)
            {
                veSaveVarName.ShowVarName(false, false, false, false);
            }
        }

        private void rbOther_CheckedChanged(object sender, EventArgs e)
        {
            if (!rbOther.Checked)
                return;

            veSaveVarName.ShowVarName(true, true, false, false);
        }

        /// <summary>
        /// Copies the sample connection string shown in the label into the connection box.
        /// </summary>
        private void linkLabel1_Click(object sender, EventArgs e)
        {
            this.veServerConn.Text = linkLabel1.Text;
        }
    }
}
