namespace litcore.sqldb
{
    /// <summary>
    /// 数据库类型；同一数据库的其他写法取相同的值（连接设置窗口按下拉框序号换算）
    /// </summary>
    public enum SqlDbType
    {
        MySql = 0,
        SqlServer = 1,
        MsSql = SqlServer,
        Mssql = SqlServer,
        Npgsql = 2,
        PostgreSQL = Npgsql,
        PgSql = Npgsql,
        Oracle = 3,
        Dameng = 4,
        ShenTong = 5,
        KingbaseES = 6,
    }

    /// <summary>
    /// 命名的数据库连接，随项目保存；各项可含 {$变量}
    /// </summary>
    public class SqlDBConfig
    {
        public string Name { get; set; } = "";
        public SqlDbType DbType { get; set; }
        public string Host { get; set; } = "";
        public string Port { get; set; } = "";
        /// <summary>
        /// 如 utf8mb4;UTF-8，取分号前的部分
        /// </summary>
        public string CharSet { get; set; } = "";
        public string UserName { get; set; } = "";
        public string Password { get; set; } = "";
        public string DBName { get; set; } = "";

        /// <summary>
        /// 该类型数据库的连接字符串；端口为空时用默认端口
        /// </summary>
        public string ToConnectStr()
        {
            string port = string.IsNullOrEmpty(Port) ? new[] { "3306", "1433", "5432", "1521", "5236", "2003", "54321" }[(int)DbType] : Port;
            switch (DbType)
            {
                case SqlDbType.MySql:
                    return $"Data Source={Host};Port={port};User ID={UserName};Password={Password};Initial Catalog={DBName};Charset={(CharSet ?? "").Split(';')[0]};SslMode=none";
                case SqlDbType.SqlServer:
                    return $"Data Source={Host},{port};User Id={UserName};Password={Password};Initial Catalog={DBName};TrustServerCertificate=true";
                case SqlDbType.Npgsql:
                    return $"Host={Host};Port={port};Username={UserName};Password={Password};Database={DBName}";
                case SqlDbType.Oracle:
                    return $"User Id={UserName};Password={Password};Data Source=//{Host}:{port}/{DBName}";
                case SqlDbType.Dameng:
                    return $"Server={Host};Port={port};User={UserName};Password={Password};Database={DBName}";
                case SqlDbType.ShenTong:
                    return $"HOST={Host};PORT={port};DATABASE={DBName};USERNAME={UserName};PASSWORD={Password}";
                default:
                    return $"Server={Host};Port={port};UID={UserName};PWD={Password};Database={DBName}";
            }
        }
    }
}
