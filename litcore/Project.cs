using System;
using System.Collections.Generic;
using System.Drawing;
using litsdk;
using Newtonsoft.Json;

namespace litcore
{
    /// <summary>
    /// 流程中的一个节点
    /// </summary>
    public class Node
    {
        public string Id { get; set; } = Guid.NewGuid().ToString("N");
        public Activity Activity { get; set; }
        public Rectangle Bounds { get; set; }
        public List<Port> Ports { get; set; } = new List<Port>();
    }

    /// <summary>
    /// 节点到下一节点的连线
    /// </summary>
    public class Port
    {
        public string NextNodeId { get; set; }
    }

    /// <summary>
    /// 流程项目，以 JSON 保存在 .prj 文件中
    /// </summary>
    public class Project
    {
        public List<Node> Nodes { get; set; } = new List<Node>();
        public List<Variable> Variables { get; set; } = new List<Variable>();
        public List<string> StartVars { get; set; } = new List<string>();
        public List<string> ReturnVars { get; set; } = new List<string>();
        public string Notes { get; set; } = "";
        /// <summary>
        /// 命名配置，见 ActivityContext.Configs
        /// </summary>
        public Dictionary<string, object> Configs { get; set; } = new Dictionary<string, object>();

        static readonly JsonSerializerSettings settings = new JsonSerializerSettings
        {
            TypeNameHandling = TypeNameHandling.Auto,
            ObjectCreationHandling = ObjectCreationHandling.Replace,
            Formatting = Formatting.Indented,
        };

        /// <summary>
        /// 从 JSON 读取项目，不是项目时返回 null
        /// </summary>
        public static Project GetProject(string json)
        {
            try
            {
                Project project = JsonConvert.DeserializeObject<Project>(json, settings);
                return project?.Nodes == null || project.Variables == null ? null : project;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public string ToJson()
        {
            return JsonConvert.SerializeObject(this, settings);
        }

        /// <summary>
        /// 清除变量运行时的值
        /// </summary>
        public void ClearVariables()
        {
            Variables.ForEach(v => v.Reset());
        }

        /// <summary>
        /// 以项目的变量和配置为内容的上下文（同一列表，不是副本）
        /// </summary>
        public ActivityContext GetContext()
        {
            return new ActivityContext { Variables = Variables, Configs = Configs };
        }
    }
}
