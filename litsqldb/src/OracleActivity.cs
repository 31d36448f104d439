/*
 * Runs a configured SQL statement against an Oracle database, following the same steps as the
 * MySQL activity: look up the connection config by DbConfigName, substitute variables, get a
 * FreeSql instance keyed by DbType, then call SqlExecutor.ExecuteQuery.
 */
using litcore;
using litcore.sqldb;
using FreeSql;
using litsdk;
using System.Linq.Expressions;
using System;

namespace litsqldb
{
    /// <summary>
    /// ORACLE数据库操作
    /// </summary>
    [ActivityInfo(Name = "Oracle", RefFile = "FreeSql.dll,FreeSql.Provider.Oracle.dll,Oracle.ManagedDataAccess.dll", Index = 6, IsLinux = true, IsWinForm = false, IsFront = false)]
    public class OracleActivity : SqlDBActivity
    {
        string name = "Oracle";
        /// <summary>
        /// 数据库类型
        /// </summary>
        [Newtonsoft.Json.JsonIgnore()]
        public override SqlDbType DbType { get { return SqlDbType.Oracle; } }

        /// <summary>
        /// 名称
        /// </summary>
        public override string Name
        {
            get { return name; }
            set { name = value; }
        }

        /// <summary>
        /// 执行
        /// </summary>
        /// <param name="context">执行器</param>
        public override void Execute(ActivityContext context)
        {
            var connConfig = GetSqlDBConfig(context, DbConfigName);
            // Variables are replaced after ToConnectStr builds the string, so config values may
            // themselves contain variable references.
            var connectStr = context.ReplaceVar(connConfig.ToConnectStr());

            var sql = "";
            if (NoAddslashes)
            {
                sql = context.ReplaceVar(Sql);
            }
            else
            {
                // MysqlAddSlash is passed here as well, the same argument the MySQL activity uses.
                sql =   context.AddSlashReplaceVar(Sql,MysqlAddSlash);
            }

            var freesql = SqlActivities.SqlExecutor.GetFreeSql(DbType, connectStr);

            SqlActivities.SqlExecutor.ExecuteQuery(sql, freesql, context, this);
        }
    }
}
