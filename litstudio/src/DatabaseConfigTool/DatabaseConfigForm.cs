/*
 * Lets the user edit, test, save and delete named SQL connection configs for one database type in
 * the design activity context. The type passed to the constructor filters the list on the left and
 * picks the preselected entry in the type box. Save and Connect both build a validated SqlDBConfig
 * through ReadConfigFromForm. Save stores it and refreshes the list, while Connect resolves
 * variables and tests the connection on a background thread. Picking a list entry, or clicking
 * Load, copies a stored config back into the fields.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using FreeSql;
using litcore.sqldb;
using litsdk;

namespace DatabaseConfigTool
{
    internal partial class DatabaseConfigForm : Form
    {
        /// <summary>
        /// Fixed at construction: only configs of this type are listed, even if the type box is
        /// later changed.
        /// </summary>
        private SqlDbType selectedDbType;

        public DatabaseConfigForm(SqlDbType dbType)
        {
            InitializeComponent();
            InsertVarNameHost.ShowVarName(true, false, false, textBoxHost);
            InsertVarNameUserName.ShowVarName(true, false, false, textBoxUserName);
            selectedDbType = dbType;
            Text = Text + @" - " + dbType.ToDescriptionOrString();
            InsertVarNamePassword.ShowVarName(true, false, false, textBoxPassword);
            InsertVarNameDBName.ShowVarName(true, false, false, textBoxDBName);
            // Only the port helper passes true as the third argument; the other four fields share
            // the same settings.
            InsertVarNamePort.ShowVarName(true, false, true, textBoxPort);
        }

        private void OnSaveClick(object sender, EventArgs e)
        {
            try
            {
                // Any validation failure stops here, so nothing is stored and the list is left as
                // it is.
                SqlDBConfig config = ReadConfigFromForm();
                SqlDBActivity.SetSqlDBConfig(API.GetDesignActivityContext.Invoke(), config);
                RefreshConfigList();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, @"Connect test");
            }
        }

        private SqlDBConfig ReadConfigFromForm()
        {
            SqlDBConfig config = new SqlDBConfig
            {
                Name = textBoxName.Text.Trim(),
                CharSet = comboBoxCharSet.Text,
                DBName = textBoxDBName.Text,
                Host = textBoxHost.Text.Trim(),
                Password = textBoxPassword.Text.Trim(),
                Port = textBoxPort.Text,
                UserName = textBoxUserName.Text.Trim()
            };
            // The box order is MySql, SqlServer, PostgreSQL, Oracle, Dameng, ShenTong, KingbaseES.
            // Indices 0 to 3 are cast straight to the enum, and 4 to 6 go through the array, so
            // index 5 gives array slot 1, ShenTong.
            int dbTypeIndex = comboBoxDbType.SelectedIndex;
            config.DbType = dbTypeIndex >= 4 && dbTypeIndex <= 6
                ? new[] { SqlDbType.Dameng, SqlDbType.ShenTong, SqlDbType.KingbaseES }[dbTypeIndex - 4]
                : (SqlDbType)dbTypeIndex;
            // The first empty field found throws, and its message becomes the one shown. Name,
            // Host, UserName and Password were trimmed, so whitespace alone counts as empty.
            // DBName, Port and CharSet are not trimmed, and Port is never checked.
            if (string.IsNullOrEmpty(config.Name)) throw new Exception(@"Name is empty");
            if (string.IsNullOrEmpty(config.Host)) throw new Exception(@"Host is empty");
            // CharSet is only required for MySql, which matches OnDbTypeChanged enabling the
            // charset box only at index 0.
            if (config.DbType == SqlDbType.MySql)
            {
                if (string.IsNullOrEmpty(config.CharSet)) throw new Exception(@"CharSet is empty");
            }

            if (string.IsNullOrEmpty(config.UserName)) throw new Exception(@"UserName is empty");
            if (string.IsNullOrEmpty(config.Password))
            {
                throw new Exception(@"Password is empty");
            }

            if (string.IsNullOrEmpty(config.DBName)) throw new Exception(@"DBName is empty");
            return config;
        }

        private void RefreshConfigList()
        {
            lbConfigs.Items.Clear();
            foreach (SqlDBConfig config in SqlDBActivity.GetSqlDBConfigs(API.GetDesignActivityContext.Invoke()))
            {
                // Filters by the form's fixed type, so a config saved under another type box
                // choice does not appear here.
                if (config.DbType != selectedDbType) continue;
                lbConfigs.Items.Add(config.Name);
            }
        }

        private void OnTestClick(object sender, EventArgs e)
        {
            // Validation runs on the UI thread before the button is disabled, so a failure leaves
            // the button enabled.
            SqlDBConfig config = ReadConfigFromForm();

            ActivityContext context = API.GetDesignActivityContext.Invoke();
            // Variables in the connection string are replaced before the test, so the test uses
            // resolved values, not the raw field text.
            string connectionString = context.ReplaceVar(config.ToConnectStr());
            btnTest.Enabled = false;
            // The connect test runs off the UI thread so the form stays responsive. Message boxes
            // shown from this thread are not owned by the form.
            new Thread(() =>
            {
                try
                {
                    bool connected = new FreeSqlBuilder().UseConnectionString(
                        DatabaseConfigForm.ToFreeSqlDataType(config.DbType),
                        connectionString, null).Build().Ado.ExecuteConnectTest();

                    if (!connected)
                    {
                        MessageBox.Show(@"数据库连接失败");
                        return;
                    }

                    MessageBox.Show(@"数据库连接成功");
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message + ex.StackTrace, @"Connect test");
                }
                finally
                {
                    // Invoke moves the re-enable back to the UI thread. If the form has closed
                    // meanwhile, Invoke throws, and the empty catch swallows that so the thread
                    // can end.
                    try
                    {
                        Invoke(
                            new EventHandler((s, args) => { btnTest.Enabled = true; }));
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }).Start();
        }

        private void OnConfigSelected(object sender, EventArgs e)
        {
            // The Load link also calls this with null arguments, so only lbConfigs.Text is used.
            if (string.IsNullOrEmpty(lbConfigs.Text)) return;
            // The lookup is by name across all stored configs. Only the text fields and charset
            // are copied, and the type box is left unchanged.
            SqlDBConfig config =
                SqlDBActivity.GetSqlDBConfig(API.GetDesignActivityContext.Invoke(),
                    lbConfigs.Text);
            if (config == null) return;
            textBoxName.Text = config.Name;
            textBoxHost.Text = config.Host;
            textBoxPort.Text = config.Port;
            comboBoxCharSet.Text = config.CharSet;
            textBoxUserName.Text = config.UserName;
            textBoxPassword.Text = config.Password;
            textBoxDBName.Text = config.DBName;
        }

        /// <summary>
        /// The enum's Npgsql member maps to FreeSql's PostgreSQL. Any value not listed throws,
        /// which ends the connect test with an error message.
        /// </summary>
        public static DataType ToFreeSqlDataType(SqlDbType dbType)
        {
            switch (dbType)
            {
                case SqlDbType.MySql:
                    return DataType.MySql;
                case SqlDbType.SqlServer:
                    return DataType.SqlServer;
                case SqlDbType.Npgsql:
                    return DataType.PostgreSQL;
                case SqlDbType.Oracle:
                    return DataType.Oracle;
                case SqlDbType.Dameng:
                    return DataType.Dameng;
                case SqlDbType.ShenTong:
                    return DataType.ShenTong;
                case SqlDbType.KingbaseES:
                    return DataType.KingbaseES;
                default:
                    throw new Exception(@"暂不支持的数据库类型");
            }
        }

        private void OnLoadLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OnConfigSelected(null, null);
        }

        private void OnResetLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Port, DBName and charset keep their values.
            textBoxName.Clear();
            textBoxHost.Clear();
            textBoxUserName.Clear();
            textBoxPassword.Clear();
        }

        private void OnDeleteLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (string.IsNullOrEmpty(lbConfigs.Text)) return;
            var configs = SqlDBActivity.GetSqlDBConfigs(API.GetDesignActivityContext.Invoke());
            // Only the first config with a matching name is removed, so duplicates after it stay
            // listed.
            var index = configs.FindIndex(x => x.Name == lbConfigs.Text);
            if (index > -1)
            {
                configs.RemoveAt(index);
            }

            RefreshConfigList();
        }


        private void OnDbTypeChanged(object sender, EventArgs e)
        {
            // Turns the charset box on only for MySql. Setting SelectedIndex in OnFormLoad also
            // fires this.
            comboBoxCharSet.Enabled = comboBoxDbType.SelectedIndex == 0;
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The list is filled before the type box is set. A type not matched below leaves the
            // box unselected, and ReadConfigFromForm would then read index -1.
            RefreshConfigList();
            if (selectedDbType == SqlDbType.MySql)
            {
                comboBoxDbType.SelectedIndex = 0;
                return;
            }

            if (selectedDbType == SqlDbType.SqlServer)
            {
                comboBoxDbType.SelectedIndex = 1;
                return;
            }

            if (selectedDbType == SqlDbType.Npgsql)
            {
                comboBoxDbType.SelectedIndex = 2;
                return;
            }

            if (selectedDbType == SqlDbType.Oracle)
            {
                comboBoxDbType.SelectedIndex = 3;
                return;
            }

            if (selectedDbType == SqlDbType.Dameng)
            {
                comboBoxDbType.SelectedIndex = 4;
                return;
            }

            if (selectedDbType == SqlDbType.ShenTong)
            {
                comboBoxDbType.SelectedIndex = 5;
                return;
            }

            if (selectedDbType != SqlDbType.KingbaseES) return;
            comboBoxDbType.SelectedIndex = 6;
        }
    }
}
