using litsdk;

namespace litredis
{
    /// <summary>
    /// Redis 读写
    /// </summary>
    [ActivityInfo(Name = "Redis", Index = 1, IsLinux = true)]
    public class RedisActivity : Activity
    {
        public override string Name { get; set; } = "Redis";
        public override ActivityGroup Group { get { return ActivityGroup.Database; } }
        public RedisType RedisType { get; set; } = RedisType.string_;
        /// <summary>
        /// 主机:端口
        /// </summary>
        public string Host { get; set; } = "";
        public string Password { get; set; } = "";
        public string DatabaseNum { get; set; } = "";
        public string Key { get; set; } = "";
        public string ValueVarName { get; set; } = "";
    }

    /// <summary>
    /// 数据类型
    /// </summary>
    public enum RedisType
    {
        string_,
        list,
        list_stack,
        list_queue,
        hash,
        zset,
    }
}
