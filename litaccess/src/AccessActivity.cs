/*
 * Runs one configured SQL statement against a Microsoft Access file through FreeSql and, for a
 * query, stores the result in a workflow variable. Execute substitutes variables into the file
 * path and the SQL, builds a client for that call only, and branches on whether the statement
 * starts with "select". Query results are written according to the kind of the target variable:
 * string, int, table or list. Validate checks the configured fields against the context before a
 * run.
 */
using litsdk;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;

namespace litaccess
{
    /// <summary>
    /// Access文件处理
    /// </summary>
    [ActivityInfo(Index = 45, Name = "Access", IsLinux = true, RefFile = "FreeSql.dll,FreeSql.Provider.MsAccess.dll")]
    public class AccessActivity : ProcessActivity
    {
        /// <summary>
        /// Path of the Access file; variables in it are replaced in Execute before it becomes the
        /// connection string.
        /// </summary>
        public string AccessFile = "";

        /// <summary>
        /// 名称
        /// </summary>
        string name = "Access";
        public override string Name { get => name; set => name = value; }

        /// <summary>
        /// 执行SQL
        /// </summary>
        public string Sql = "";

        /// <summary>
        /// 保存数据的变量
        /// </summary>
        public string SaveVarName = "";

        public override ActivityGroup Group => ActivityGroup.数据库;

        /// <summary>
        /// Only prefixes the path, so "data.mdb" becomes "Data Source=data.mdb".
        /// </summary>
        internal static string ToConnectionString(string file)
        {
            return "Data Source=" + file;
        }

        /// <summary>
        /// Passed with the SQL to AddSlashReplaceVar as its escaping function; "it's" becomes
        /// "it''s" and "a&lt;br/&gt;b" becomes "a\r\nb".
        /// </summary>
        internal static string EscapeSqlValue(string value)
        {
            if (value == "") return "";

            value = value.Replace("<br/>", "\r\n");
            value = value.Replace("'", "''");

            return value;
        }
        public override void Execute(ActivityContext context)
        {
            string path = ToConnectionString(context.ReplaceVar(AccessFile));
            // The client is built on every call and disposed in the finally block below.
            IFreeSql freesql = new FreeSql.FreeSqlBuilder().UseConnectionString(FreeSql.DataType.MsAccess, path).Build();
            string info = "";
            string sql = context.AddSlashReplaceVar(Sql, EscapeSqlValue);

            try
            {
                // Classification is by prefix only, so a statement with leading whitespace or any
                // other first keyword goes to ExecuteNonQuery.
                if (sql.StartsWith("select", StringComparison.OrdinalIgnoreCase))
                {
                    DataSet dt = freesql.Ado.ExecuteDataSet(sql);
                    // The variable kinds are tested in this order. If none matches, nothing is
                    // stored and the log line below is empty.
                    if (context.ContainsStr(SaveVarName))
                    {
                        // Only the first cell of the first row is kept, with DBNull read as "".
                        if (dt.Tables[0].Rows.Count > 0)
                        {
                            var obj = dt.Tables[0].Rows[0][0];
                            if (obj == DBNull.Value)
                                obj = "";
                            string value = obj.ToString();
                            context.SetVarStr(SaveVarName, value);
                            info = string.Format("将执行结果（长度{0}）保存到变量{1}", value.Length, SaveVarName);
                        }
                        else
                        {
                            context.SetVarStr(SaveVarName, "");
                            info = "将执行结果保存到变量" + SaveVarName;
                        }
                    }
                    else if (context.ContainsInt(SaveVarName))
                    {
                        if (dt.Tables[0].Rows.Count > 0)
                        {
                            var obj = dt.Tables[0].Rows[0][0];
                            if (obj == DBNull.Value)
                                obj = 0;
                            // Non-numeric text throws here and is rethrown by the catch below; a
                            // double is rounded to even, so 2.5 gives 2.
                            int value = Convert.ToInt32(obj);
                            context.SetVarInt(SaveVarName, value);
                            info = string.Format("将执行结果{0}保存到变量{1}", value, SaveVarName);
                        }
                        else
                        {
                            context.SetVarInt(SaveVarName, 0);
                            info = "将执行结果保存到变量" + SaveVarName;
                        }
                    }
                    else if (context.ContainsTable(SaveVarName))
                    {
                        var table = context.GetTable(SaveVarName);
                        // A table with no columns is replaced by the result table. Otherwise
                        // result rows are appended, matched to existing columns by name.
                        if (table.Columns.Count == 0)
                        {
                            context.Variables.Find(p => p.Name == SaveVarName).TableValue = dt.Tables[0];
                        }
                        else
                        {
                            foreach (DataRow item in dt.Tables[0].Rows)
                            {
                                DataRow dr = table.NewRow();

                                foreach (DataColumn column in dt.Tables[0].Columns)
                                {
                                    // Result columns the target table lacks are dropped, and
                                    // target columns missing from the result keep their defaults.
                                    if (!table.Columns.Contains(column.ColumnName))
                                        continue;
                                    dr[column.ColumnName] = item[column.ColumnName];
                                }
                                table.Rows.Add(dr);
                            }
                        }
                        info = "执行Access语句，表返回" + dt.Tables[0].Rows.Count + "行数据，赋值给变量" + SaveVarName;
                    }
                    else if (context.ContainsList(SaveVarName))
                    {
                        // Each row contributes only its first column, with DBNull passed as "".
                        foreach (DataRow dr in dt.Tables[0].Rows)
                        {
                            string temps = dr[0] == DBNull.Value ? "" : dr[0].ToString();
                            context.AddVarListText(SaveVarName, temps);
                        }
                        info = "执行Access语句，集合中插入" + dt.Tables[0].Rows.Count + "行数据至变量" + SaveVarName;
                    }
                }
                else
                {
                    freesql.Ado.ExecuteNonQuery(sql);
                    info = "执行Access语句，没有返回值。";
                }
                API.WriteLog(info);
            }
            catch (Exception ex)
            {
                // The message, stack trace and the SQL after substitution are combined so the
                // failing statement shows in the error.
                info = ex.Message + "\r\n" + ex.StackTrace + "\r\n" + sql;
                throw new Exception(info);
            }
            finally
            {
                try
                {
                    // Errors from Dispose are swallowed so they cannot replace the result or the
                    // rethrown exception.
                    freesql?.Dispose();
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
        /// 验证
        /// </summary>
        /// <returns></returns>
        public override void Validate(ActivityContext context)
        {
            // These checks use the raw configured text, before any variable replacement.
            if (string.IsNullOrEmpty(AccessFile))
            {
                throw new Exception("Access文件不能为空");
            }
            if (string.IsNullOrEmpty(Sql))
            {
                throw new Exception("Sql语句不能为空");
            }
            // An empty SaveVarName is accepted here, because only SELECT statements need a target.
            if (!string.IsNullOrEmpty(SaveVarName) && !context.Contains(SaveVarName))
                throw new Exception("变量" + SaveVarName + "不存在，请先定义该变量");
            // Uses the same prefix test as Execute, so both agree on which statements are queries.
            if (Sql.StartsWith("select", StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(SaveVarName))
            {
                throw new Exception("保存变量不能为空");
            }
        }
    }
}
