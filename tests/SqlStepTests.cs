using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DatabaseConfigTool;
using litcore.sqldb;
using litsdk;
using litsqldb;
using litsqlite;
using Xunit;
using SqlDbType = litcore.sqldb.SqlDbType;

namespace tests
{
    /// <summary>
    /// The SQL steps against MariaDB and PostgreSQL that test.sh starts on this machine
    /// (LIT_MYSQL_* and LIT_PG_* HOST, PORT, USER, PASSWORD, DB override the local defaults).
    /// </summary>
    public class SqlStepTests
    {
        static string Env(string name, string local) => Environment.GetEnvironmentVariable(name) ?? local;

        static SqlDBConfig Config(string name, SqlDbType type, string env, string port) => new SqlDBConfig
        {
            Name = name, DbType = type, CharSet = "utf8mb4;UTF-8",
            Host = Env(env + "_HOST", "127.0.0.1"), Port = Env(env + "_PORT", port),
            UserName = Env(env + "_USER", "lit"), Password = Env(env + "_PASSWORD", "lit"), DBName = Env(env + "_DB", "littest"),
        };

        static SqlDBConfig Maria => Config("maria", SqlDbType.MySql, "LIT_MYSQL", "3306");
        static SqlDBConfig Pg => Config("pg", SqlDbType.PostgreSQL, "LIT_PG", "5432");

        static Variable Var(string name, VariableType type, string value = "") => new Variable { Name = name, VariableType = type, StrValue = value };

        static ActivityContext Context(SqlDBConfig config, params Variable[] variables)
        {
            if (API.WriteLog == null) API.WriteLog = s => { };
            var context = new ActivityContext();
            context.Variables.AddRange(variables);
            if (config != null) SqlDBActivity.SetSqlDBConfig(context, config);
            return context;
        }

        static void Run<T>(ActivityContext context, string sql, string save = "") where T : SqlDBActivity, new()
        {
            var step = new T { DbConfigName = SqlDBActivity.GetSqlDBConfigs(context)[0].Name, Sql = sql, SaveVarName = save };
            step.Validate(context);
            step.Execute(context);
        }

        [Fact]
        public void MySqlStepInsertsAndSelectsThroughVariables() => InsertAndSelect<MySqlActivity>(Maria);

        [Fact]
        public void PostgreSqlStepInsertsAndSelectsThroughVariables() => InsertAndSelect<PostgreSQLActivity>(Pg);

        static void InsertAndSelect<T>(SqlDBConfig config) where T : SqlDBActivity, new()
        {
            const string who = @"O'Neil \ x";
            var context = Context(config, Var("who", VariableType.文本, who), Var("s", VariableType.文本), Var("n", VariableType.整数),
                Var("l", VariableType.纯文本列表), Var("t", VariableType.表));
            string table = "people_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            Run<T>(context, $"CREATE TABLE {table} (id int, name varchar(50))");
            try
            {
                Run<T>(context, $"INSERT INTO {table} VALUES (1, '{{$who}}'), (2, 'b')");
                Run<T>(context, $"select name from {table} order by id", "s");
                Run<T>(context, $"SELECT count(*) FROM {table}", "n");
                Run<T>(context, $"select name from {table} order by id", "l");
                Run<T>(context, $"select id, name from {table} order by id", "t");
            }
            finally
            {
                Run<T>(context, $"DROP TABLE {table}");
            }
            Assert.Equal(who, context.GetStr("s"));
            Assert.Equal(2, context.GetInt("n"));
            Assert.Equal(new[] { who, "b" }, context.GetList("l"));
            DataTable t = context.GetTable("t");
            Assert.Equal(new[] { "id", "name" }, t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal(new object[] { 2, "b" }, t.Rows[1].ItemArray.Select(v => v is string ? v : (object)Convert.ToInt32(v)));
        }

        [Fact]
        public void SqliteStepCreatesFileOnVacuumThenInsertsAndSelects()
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".db");
            var context = Context(null, Var("who", VariableType.文本, "a^nb"), Var("l", VariableType.纯文本列表));
            try
            {
                foreach (string sql in new[] { "vacuum", "create table t (name text)", "insert into t values ('{$who}')", "select name from t" })
                {
                    var step = new Sqlitedb { SqliteFile = file, Sql = sql, SaveVarName = sql.StartsWith("select") ? "l" : "" };
                    step.Validate(context);
                    step.Execute(context);
                    Assert.True(File.Exists(file));
                }
                Assert.Equal(new[] { "a\nb" }, context.GetList("l"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void SqlEditorListsConnectionsOfItsTypeAndSavesTheStep()
        {
            Editors.Designer(Editors.Var("s", VariableType.文本));
            ActivityContext context = Ui.Run(() => API.GetDesignActivityContext());
            SqlDBActivity.SetSqlDBConfig(context, Pg);
            SqlDBActivity.SetSqlDBConfig(context, Maria);
            var step = new MySqlActivity();
            Editors.Edit(step, editor =>
            {
                ComboBox connections = editor.Field<ComboBox>("cbDbType");
                Assert.Equal(new[] { "maria" }, connections.Items.Cast<string>());
                Assert.Equal("maria", connections.Text);
                editor.Field<TextBox>("tbSql").Text = "select 1";
                editor.Field<SelectVarName>("selectVarName3").VarName = "s";
                editor.Field<CheckBox>("chNoAddslashes").Checked = true;
            });
            Assert.Equal(("maria", "select 1", "s", true), (step.DbConfigName, step.Sql, step.SaveVarName, step.NoAddslashes));
        }

        [Fact]
        public void ConfigDialogSavesTheChosenTypeAndTestsTheConnection()
        {
            Editors.Designer();
            ActivityContext context = Ui.Run(() => API.GetDesignActivityContext());
            DatabaseConfigForm dialog = Ui.Run(() => { var f = new DatabaseConfigForm(SqlDbType.MySql); f.Show(); return f; });
            T Get<T>(string name) => Ui.Get<T>(dialog, name);
            try
            {
                Ui.Run(() =>
                {
                    ComboBox type = Get<ComboBox>("comboBoxDbType");
                    Assert.True(dialog.ClientRectangle.Contains(type.Bounds) && dialog.ClientRectangle.Contains(Get<Label>("label8").Bounds));
                    Assert.Equal("MySql", type.Text);
                    Fill(Get<Control>, Config("ora", SqlDbType.Oracle, "LIT_ORACLE", "1521"));
                    type.SelectedItem = "Oracle";
                    Get<Button>("btnSave").PerformClick();
                    Fill(Get<Control>, Maria);
                    type.SelectedItem = "MySql";
                    Get<Button>("btnTest").PerformClick();
                });
                Assert.Equal(SqlDbType.Oracle, SqlDBActivity.GetSqlDBConfig(context, "ora").DbType);
                Assert.Equal("数据库连接成功", Ui.CloseMessageBox(30000));
                Ui.WaitUntil(() => Get<Button>("btnTest").Enabled);
                Ui.Run(() => { Get<TextBox>("textBoxPassword").Text = "wrong"; Get<Button>("btnTest").PerformClick(); });
                Assert.Equal("数据库连接失败", Ui.CloseMessageBox(30000));
            }
            finally
            {
                Ui.Run(() => dialog.Close());
            }
        }

        static void Fill(Func<string, Control> box, SqlDBConfig c)
        {
            box("comboBoxCharSet").Text = c.CharSet;
            box("textBoxName").Text = c.Name;
            box("textBoxHost").Text = c.Host;
            box("textBoxPort").Text = c.Port;
            box("textBoxUserName").Text = c.UserName;
            box("textBoxPassword").Text = c.Password;
            box("textBoxDBName").Text = c.DBName;
        }

        [Fact]
        public void SqliteGenericFormWritesItsFieldsBack()
        {
            var step = new Sqlitedb();
            Ui.Post(step.ShowConfig);
            Form form = Ui.WaitFor(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Controls.ContainsKey("SqliteFile")));
            Ui.Run(() =>
            {
                form.Controls["SqliteFile"].Text = "/tmp/lit.db";
                form.Controls["Sql"].Text = "select 1";
                form.Controls["SaveVarName"].Text = "s";
                form.Controls["Name"].Text = "lite";
                form.AcceptButton.PerformClick();
            });
            Ui.WaitUntil(() => !form.Visible);
            Assert.Equal(("/tmp/lit.db", "select 1", "s", "lite"), (step.SqliteFile, step.Sql, step.SaveVarName, step.Name));
        }
    }
}
