// Stand-in for System.Data.SQLite's SQLiteConnection (the NuGet package ships Windows binaries
// only): the one member the Sqlite step calls, handed on to Mono's Mono.Data.Sqlite.
namespace System.Data.SQLite
{
    /// <summary>
    /// SQLite 连接（只有 Sqlite 步骤调用的成员）
    /// </summary>
    public class SQLiteConnection
    {
        /// <summary>
        /// 创建空的数据库文件
        /// </summary>
        public static void CreateFile(string databaseFileName)
        {
            Mono.Data.Sqlite.SqliteConnection.CreateFile(databaseFileName);
        }
    }
}
