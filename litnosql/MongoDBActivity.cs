using System.Collections.Generic;
using litsdk;

namespace litnosql
{
    /// <summary>
    /// MongoDB 命令
    /// </summary>
    [ActivityInfo(Name = "MongoDB", Index = 0, IsLinux = true)]
    public class MongoDBActivity : Activity
    {
        public override string Name { get; set; } = "MongoDB";
        public override ActivityGroup Group { get { return ActivityGroup.Database; } }
        public string ServerConn { get; set; } = "";
        public string DataBase { get; set; } = "";
        public string Collection { get; set; } = "";
        public MongodbCmdType MongodbCmdType { get; set; } = MongodbCmdType.Find;
        public List<string> VarNameList { get; set; } = new List<string>();
        public string SaveVarName { get; set; } = "";
    }

    /// <summary>
    /// 命令类型
    /// </summary>
    public enum MongodbCmdType
    {
        Find,
        Insert,
        Update,
        Other,
    }
}
