/*
 * Edits one SQL activity in a designer form: SetActivity copies the activity's name, SQL text,
 * result variable, connection name and escaping flag into the controls, and SaveActivityData,
 * wired up in the constructor as the SaveActivity action, copies them back. The connection list
 * holds only configurations whose database type matches the activity's own. Link handlers either
 * open the connection configuration dialog and rebuild that list, or insert an SQL template for
 * the selected connection's type into the text box. SetActivity must run before any other member,
 * since they all read sqlActivity.
 */
using System;
using System.Windows.Forms;
using litcore.sqldb;
using litsdk;

namespace SqlActivityPlugin
{
    partial class SqlActivityEditor : ILitUI
    {
        /// <summary>
        /// The activity being edited, set only by SetActivity; stays null until then.
        /// </summary>
        private SqlDBActivity sqlActivity;

        public SqlActivityEditor()
        {
            InitializeComponent();
            selectVarName3.ShowVarName(true, true, true, true);
            insertVarName.ShowVarName(true, false, true, tbSql);
            this.SaveActivity = new Action(SaveActivityData);
        }

        private void tbSql_TextChanged(object sender, EventArgs e)
        {
            // The result-variable picker is usable only when the trimmed text starts with SELECT
            // in any case: "  select * from t" enables it, "UPDATE t ..." disables it.
            selectVarName3.Enabled = tbSql.Text.Trim().StartsWith("SELECT", StringComparison.CurrentCultureIgnoreCase);
        }


        /// <summary>
        /// The cast leaves sqlActivity null for any other activity type, and the next line then
        /// fails.
        /// </summary>
        public override void SetActivity(Activity activity)
        {
            sqlActivity = activity as SqlDBActivity;
            tbActivityName.Text = sqlActivity.Name;
            tbSql.Text = sqlActivity.Sql;
            selectVarName3.VarName = sqlActivity.SaveVarName;
            // The list must be filled before the saved name is assigned, because a drop-down list
            // can only show a name that is one of its items.
            LoadDbConfigs();
            cbDbType.Text = sqlActivity.DbConfigName;
            chNoAddslashes.Checked = sqlActivity.NoAddslashes;
            // When the saved name is not listed, for example a deleted configuration, nothing is
            // selected and the first matching connection is chosen instead.
            if (cbDbType.SelectedIndex == -1) {
                if (cbDbType.Items.Count > 0) {
                    cbDbType.SelectedIndex = 0;
                }
            }
        }

        private void LoadDbConfigs()
        {
            cbDbType.Items.Clear();
            // Filters by the edited activity's DbType, so switching connections never offers a
            // configuration of a different database type.
            var configs = SqlDBActivity.GetSqlDBConfigs(API.GetDesignActivityContext());
            foreach (var config in configs) {
                if (config.DbType == sqlActivity.DbType) {
                    cbDbType.Items.Add(config.Name);
                }
            }
        }


        public override string ActivityType => "_sql_exec";

        private void linkSelectInsertFormatVar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var context = API.GetDesignActivityContext();
            // The configurations are serialized to JSON before and after the modal dialog;
            // comparing the two strings detects any change, so the list is rebuilt only when
            // something was edited.
            var before = Newtonsoft.Json.JsonConvert.SerializeObject(SqlDBActivity.GetSqlDBConfigs(context));
            new DatabaseConfigTool.DatabaseConfigForm(sqlActivity.DbType).ShowDialog();
            var after = Newtonsoft.Json.JsonConvert.SerializeObject(SqlDBActivity.GetSqlDBConfigs(context));
            if (before != after) {
                // Rebuilding clears the items, which drops the current selection, so the chosen
                // name is put back when it is still listed.
                string selected = cbDbType.Text;
                LoadDbConfigs();
                cbDbType.Text = selected;
            }
        }


        private void linkSelectUpdateFormatVar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Both checks are needed: a name can be shown yet no longer match any configuration,
            // and Find returns null then.
            var config = SqlDBActivity.GetSqlDBConfigs(API.GetDesignActivityContext()).Find(c => c.Name == cbDbType.Text);
            if (cbDbType.SelectedIndex == -1 || config == null) {
                System.Windows.Forms.MessageBox.Show("请先选择数据库连接");
                return;
            }
            string sql = "";
            var dbType = config.DbType;
            // The template follows the connection's type, Mssql or MySql; any other type leaves
            // sql empty, so an empty string is inserted.
            switch (dbType) {
            case SqlDbType.Mssql: {
                sql = @"INSERT INTO 表名(列名1列名2列名n) VALUES('{$col1}', '{$col2}', '{$coln}')";
                break;
            }
            case SqlDbType.MySql: {
                sql = @"INSERT INTO 表名 (字段名1, 字段名2, 字段名n) VALUES ('{$col1}', '{$col2}', '{$coln}')";
                break;
            }
            default: {
                break;
            }
            }
            litsdk.InsertVarName.InsertTextBox(tbSql, sql);
        }

        private void linkSelectDeleteFormatVar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var config = SqlDBActivity.GetSqlDBConfigs(API.GetDesignActivityContext()).Find(c => c.Name == cbDbType.Text);
            if (cbDbType.SelectedIndex == -1 || config == null) {
                System.Windows.Forms.MessageBox.Show("请先选择数据库连接");
                return;
            }
            string sql = "";
            switch (config.DbType) {
            case SqlDbType.Mssql: {
                // Each value placeholder is wrapped in single quotes, so substituted values are
                // treated as string literals.
                sql = @"UPDATE 表名 SET 列名1 = '{$col1}', 列名2 = '{$col2}', 列名N = '{$colN}' WHERE 列名 = '{$columnValue}'";
                break;
            }
            case SqlDbType.MySql: {
                sql = @"UPDATE 表名 SET 字段名1 = '{$col1}', 字段名2 = '{$col2}', 字段名n = '{$coln}' WHERE 条件表达式";
                break;
            }
            default: {
                break;
            }
            }
            litsdk.InsertVarName.InsertTextBox(tbSql, sql);
        }

        private void linkInsertFormatVar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var config = SqlDBActivity.GetSqlDBConfigs(API.GetDesignActivityContext()).Find(c => c.Name == cbDbType.Text);
            if (cbDbType.SelectedIndex == -1 || config == null) {
                System.Windows.Forms.MessageBox.Show("请先选择数据库连接");
                return;
            }
            string sql = "";
            switch (config.DbType) {
            case SqlDbType.Mssql: {
                // Inserts a DELETE template for this link, with the id compared to a quoted
                // placeholder.
                sql = @"DELETE FROM 表名 WHERE[id] = '{$var:column}'";
                break;
            }
            case SqlDbType.MySql: {
                sql = @"DELETE FROM `表名` WHERE(Post_Time) < DATE_SUB(NOW(), INTERVAL 5 DAY)";
                break;
            }
            default: {
                break;
            }
            }
            litsdk.InsertVarName.InsertTextBox(tbSql, sql);
        }

        private void linkInsertVar_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            var config = SqlDBActivity.GetSqlDBConfigs(API.GetDesignActivityContext()).Find(c => c.Name == cbDbType.Text);
            if (cbDbType.SelectedIndex == -1 || config == null) {
                System.Windows.Forms.MessageBox.Show("请先选择数据库连接");
                return;
            }
            string sql = "";
            switch (config.DbType) {
            case SqlDbType.Mssql: {
                // Unlike the templates above, these DELETE statements contain no placeholders.
                sql = "DELETE FROM [表名] WHERE[id] = value";
                break;
            }
            case SqlDbType.MySql: {
                sql = "DELETE FROM `表名` WHERE(条件表达式)";
                break;
            }
            default: {
                break;
            }
            }
            InsertVarName.InsertTextBox(tbSql, sql);
        }

        /// <summary>
        /// Saves the current connection name as shown in the list, which is an empty string when
        /// nothing is selected.
        /// </summary>
        private void SaveActivityData()
        {
            sqlActivity.Name = tbActivityName.Text;
            sqlActivity.Sql = tbSql.Text;
            sqlActivity.SaveVarName = selectVarName3.VarName;
            sqlActivity.DbConfigName = cbDbType.Text;
            sqlActivity.NoAddslashes = chNoAddslashes.Checked;
        }
    }
}
