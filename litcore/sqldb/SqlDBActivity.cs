using System;
using System.Collections.Generic;
using litsdk;
using Newtonsoft.Json;

namespace litcore.sqldb
{
    /// <summary>
    /// SQL 数据库步骤的基类：按名称使用上下文中保存的连接，执行一条 SQL，查询结果存入变量
    /// </summary>
    public abstract class SqlDBActivity : ProcessActivity
    {
        /// <summary>
        /// 连接配置的名称
        /// </summary>
        public string DbConfigName = "";

        /// <summary>
        /// 执行的 SQL，可含 {$变量}
        /// </summary>
        public string Sql = "";

        /// <summary>
        /// 保存查询结果的变量
        /// </summary>
        public string SaveVarName = "";

        /// <summary>
        /// 变量值不转义
        /// </summary>
        public bool NoAddslashes = false;

        /// <summary>
        /// 数据库类型
        /// </summary>
        [JsonIgnore]
        public abstract SqlDbType DbType { get; }

        public override ActivityGroup Group => ActivityGroup.SqlServer;

        /// <summary>
        /// 转义放入 SQL 字符串中的变量值：MySql 用反斜杠转义 \ ' "，其他数据库把 ' 写成 ''
        /// </summary>
        public string MysqlAddSlash(string value)
        {
            if (DbType != SqlDbType.MySql) return value.Replace("'", "''");
            return value.Replace("\\", "\\\\").Replace("'", "\\'").Replace("\"", "\\\"");
        }

        /// <summary>
        /// 上下文中保存的全部连接（就是保存的列表）
        /// </summary>
        public static List<SqlDBConfig> GetSqlDBConfigs(ActivityContext context)
        {
            return context.GetConfigs<SqlDBConfig>(nameof(SqlDBConfig));
        }

        /// <summary>
        /// 按名称取连接，没有时返回 null
        /// </summary>
        public static SqlDBConfig GetSqlDBConfig(ActivityContext context, string name)
        {
            return GetSqlDBConfigs(context).Find(c => c.Name == name);
        }

        /// <summary>
        /// 保存连接，替换同名的连接
        /// </summary>
        public static void SetSqlDBConfig(ActivityContext context, SqlDBConfig config)
        {
            context.SetConfig(nameof(SqlDBConfig), config, c => c.Name);
        }

        /// <summary>
        /// 验证
        /// </summary>
        public override void Validate(ActivityContext context)
        {
            if (GetSqlDBConfig(context, DbConfigName) == null) throw new Exception("数据库连接不存在：" + DbConfigName);
            if (string.IsNullOrEmpty(Sql)) throw new Exception("SQL语句不能为空");
            if (!string.IsNullOrEmpty(SaveVarName) && !context.Contains(SaveVarName)) throw new Exception("变量" + SaveVarName + "不存在，请先定义该变量");
            if (Sql.StartsWith("select", StringComparison.OrdinalIgnoreCase) && string.IsNullOrEmpty(SaveVarName)) throw new Exception("保存变量不能为空");
        }
    }
}
