/*
 * Runs one SQL statement against a SQLite database file as a workflow activity and, for queries,
 * stores the result in a workflow variable. Execute resolves variables in the file path and SQL
 * and builds a FreeSql instance from a pooled connection string. It chooses a path by the
 * statement's leading keyword, then routes query results by the kind of variable named in
 * SaveVarName. Validate checks the configured fields before a run, and the FreeSql instance is
 * disposed after each Execute.
 */
using litsdk;
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using System.Data;
using FreeSql;

namespace litsqlite
{
    [ActivityInfo(Index = 5, Name = "Sqlite", RefFile = "FreeSql.dll,FreeSql.Provider.Sqlite.dll,System.Data.SQLite.dll,x86,x64",IsLinux =true)]
    public class Sqlitedb : ProcessActivity
    {
        private string _name = "Sqlite";
        /// <summary>
        /// These configured fields may hold variable placeholders, which Execute resolves;
        /// SaveVarName is read only on the select path.
        /// </summary>
        public string SqliteFile = "";
        public string Sql = "";
        public string SaveVarName="";

        public override string Name { get => _name; set => _name = value; }
        public override ActivityGroup Group => ActivityGroup.数据库;


        public override void Execute(ActivityContext context)
        {
            string msg = "";
            string file=context.ReplaceVar(SqliteFile);
            // The callback leaves empty text empty and turns every literal "^n" in the text it
            // receives into a newline.
            string sql = context.AddSlashReplaceVar(Sql,t=> 
            {
                if (t == "") return "";
                return t.Replace("^n", "\n");
            });
            
            IFreeSql freesql = null;
            // For a file "C:\a.db" this gives "data source=C:\a.db;Pooling=true;Min Pool Size=1".
            string cs = $"data source={file};Pooling=true;Min Pool Size=1";
           
            try
            {
                // The match is case-insensitive on the first characters, so "SELECT 1" is a query
                // but " select 1" takes the non-query branch.
                if (sql.StartsWith("select", StringComparison.OrdinalIgnoreCase))
                {
                    freesql = new FreeSqlBuilder()
                  .UseConnectionString(DataType.Sqlite, cs)
                  .Build();

                    DataSet data = freesql.Ado.ExecuteDataSet(sql);
                    
                    // The kinds are tested in order (string, list, int, table) and the first match
                    // wins; if none matches, the result is dropped and msg stays empty.
                    if (context.ContainsStr(SaveVarName))
                    {
                        // Only the first column of the first row is kept, and a DBNull cell
                        // becomes "".
                        if (data.Tables[0].Rows.Count > 0)
                        {
                            var obj = data.Tables[0].Rows[0][0];
                            if (obj == DBNull.Value) obj = null;
                            string value = obj?.ToString() ?? "";
                            context.SetVarStr(SaveVarName, value);
                            msg = $"写入{value.Length}个字符到变量{SaveVarName}成功";
                        }
                        else
                        {
                            context.SetVarStr(SaveVarName, "");
                            msg = "查询结果为空，已清空变量" + SaveVarName;
                        }
                    }
                    else if (context.ContainsList(SaveVarName))
                    {
                        // Rows are appended to the list without clearing it first, so repeated
                        // runs accumulate items.
                        foreach (DataRow dr in data.Tables[0].Rows)
                        {
                            string t_msg = dr[0] == DBNull.Value ? "" : dr[0].ToString();
                            context.AddVarListText(SaveVarName, t_msg);

                        }
                        msg = $"成功查询到{data.Tables[0].Rows.Count}行数据，并保存到变量{SaveVarName}";
                    }
                    else if (context.ContainsInt(SaveVarName))
                    {
                        if (data.Tables[0].Rows.Count > 0)
                        {
                            var obj = data.Tables[0].Rows[0][0];
                            if (obj == DBNull.Value) obj = null;
                            // A missing or DBNull cell gives 0; a non-numeric value makes
                            // Convert.ToInt32 throw, and the catch below rethrows it.
                            var no = Convert.ToInt32(obj ?? 0);
                            context.SetVarInt(SaveVarName, no);
                            msg = $"写入Int {no} 值到变量{SaveVarName}成功";
                        }
                        else
                        {
                            context.SetVarInt(SaveVarName, 0);
                            msg = "查询结果为空，已将0写入变量" + SaveVarName;
                        }

                    }
                    else if (context.ContainsTable(SaveVarName))
                    {
                        // A table variable with no columns is replaced by the result table itself;
                        // otherwise rows are appended, copying only columns whose names exist in
                        // the target and leaving other target columns at their defaults.
                        if (context.GetTable(SaveVarName).Columns.Count == 0)
                        {
                            context.Variables.Find(o => o.Name == SaveVarName).TableValue = data.Tables[0];
                        }
                        else
                        {
                            foreach (DataRow dr in data.Tables[0].Rows)
                            {
                                DataRow newdr = context.GetTable(SaveVarName).NewRow();
                                foreach (DataColumn dc in data.Tables[0].Columns)
                                {
                                    if (!context.GetTable(SaveVarName).Columns.Contains(dc.ColumnName)) continue;
                                    newdr[dc.ColumnName] = dr[dc.ColumnName];
                                }

                                context.GetTable(SaveVarName).Rows.Add(newdr);

                            }
                        }
                        msg = $"成功查询到{data.Tables[0].Rows.Count}行数据，并保存到变量{SaveVarName}";
                    }
                }
                else if (sql.StartsWith("vacuum", StringComparison.OrdinalIgnoreCase))
                {
                    // The file is created empty first if it does not exist, so the vacuum runs
                    // against an existing file.
                    if (!File.Exists(file))
                    {
                        SQLiteConnection.CreateFile(file);
                    }
                    freesql = new FreeSqlBuilder()
                  .UseConnectionString(DataType.Sqlite, cs)
                  .Build();

                    freesql.Ado.ExecuteNonQuery(sql);
                    msg = "SQL语句执行成功";
                }
                else
                {
                    freesql = new FreeSqlBuilder()
                  .UseConnectionString(DataType.Sqlite, cs)
                  .Build();

                    freesql.Ado.ExecuteNonQuery(sql);
                    msg = "SQL语句执行成功";
                }

                API.WriteLog(msg);
            }
            catch (Exception ex)
            {
                // The new exception carries the message, the stack trace and the resolved SQL as
                // text; the original exception is not attached.
                msg = ex.Message + "\r\n" + ex.StackTrace + "\r\n" + sql;
                throw new Exception(msg);
            }
            finally
            {
                // Errors from Dispose are swallowed so they cannot replace the result or the
                // exception already being thrown.
                try
                {
                    if(freesql != null)
                    {
                        freesql.Dispose();
                    }
                }
                catch
                {
                }
            }
        }
        public override void ShowConfig()
        {
            API.ShowSystemConfigForm(this);
        }

        /// <summary>
        /// These checks use the raw fields before variable substitution; only a statement starting
        /// with select requires SaveVarName, and any other statement returns early without that
        /// check.
        /// </summary>
        public override void Validate(ActivityContext context)
        {
            if (string.IsNullOrEmpty(SqliteFile)) throw new Exception("数据库路径不能为空");
            if (string.IsNullOrEmpty(Sql)) throw new Exception("SQL语句不能为空");
            if (!string.IsNullOrEmpty(SaveVarName))
            {
                if (!context.Contains(SaveVarName)) throw new Exception($"{SaveVarName}不存在，请添加");
            }
            if (!Sql.StartsWith("select", StringComparison.OrdinalIgnoreCase)) return;
            if (string.IsNullOrEmpty(SaveVarName)) throw new Exception("保存变量不能为空");
        }
    }
}
