/*
 * Runs a user-supplied SQL statement against a MySQL database as a workflow activity. Execute
 * looks up the connection config named by DbConfigName and substitutes variables into both the
 * connection string and the SQL. It then gets a FreeSql instance from SqlActivities.SqlExecutor
 * for the MySql type and hands the statement, the instance, the context and this activity to
 * ExecuteQuery.
 */
using litcore;
using litcore.sqldb;
using FreeSql;
using litsdk;

using System;

namespace litsqldb
{
    /// <summary>
    /// MySQL数据库操作
    /// </summary>
    [ActivityInfo(Name = "MySql", RefFile = "FreeSql.dll,FreeSql.Provider.MySql.dll,MySql.Data.dll,Google.Protobuf.dll,K4os.Hash.xxHash.dll,K4os.Compression.LZ4.dll,K4os.Compression.LZ4.Streams.dll,Ubiety.Dns.Core.dll,Zstandard.Net.dll", Index = 0, IsLinux = true, IsWinForm = false, IsFront = false)]
    public class MySqlActivity : SqlDBActivity
    {
        /// <summary>
        /// Default display name, returned by Name until the setter replaces it.
        /// </summary>
        string name = "MySql";
        /// <summary>
        /// 名称
        /// </summary>
        public override string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 数据库类型
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public override SqlDbType DbType { get { return SqlDbType.MySql; } }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="context">执行器</param>
        public override void Execute(ActivityContext context)
        {
            var connConfig = GetSqlDBConfig(context, DbConfigName);
            var connectStr = context.ReplaceVar(connConfig.ToConnectStr());

            var sql = "";
            // NoAddslashes selects plain variable substitution; otherwise AddSlashReplaceVar is
            // used, with MysqlAddSlash as its second argument.
            if (NoAddslashes)
            {
                sql = context.ReplaceVar(Sql);
            }
            else
            {
                sql = context.AddSlashReplaceVar(Sql, MysqlAddSlash);
            }

            // The instance is chosen by DbType together with the already-substituted connection
            // string.
            var freesql = SqlActivities.SqlExecutor.GetFreeSql(DbType, connectStr);

            SqlActivities.SqlExecutor.ExecuteQuery(sql, freesql, context, this);
        }
    }
}
