using System;
using System.Collections.Generic;
using System.Data;
using System.Text.RegularExpressions;

namespace litsdk
{
    /// <summary>
    /// 一次运行（或打开的设计）的变量和命名配置
    /// </summary>
    public class ActivityContext
    {
        public List<Variable> Variables { get; set; } = new List<Variable>();

        /// <summary>
        /// 命名配置（数据库连接、邮箱账号……），键为配置种类
        /// </summary>
        public Dictionary<string, object> Configs { get; set; } = new Dictionary<string, object>();

        /// <summary>
        /// 某一种类的配置列表，没有时创建；返回的就是保存的列表
        /// </summary>
        public List<T> GetConfigs<T>(string kind)
        {
            if (!(Configs.TryGetValue(kind, out object list) && list is List<T> typed))
            {
                typed = new List<T>();
                Configs[kind] = typed;
            }
            return typed;
        }

        /// <summary>
        /// 保存一个配置：替换列表中同名的配置，没有时添加
        /// </summary>
        public void SetConfig<T>(string kind, T config, Func<T, string> nameOf)
        {
            List<T> configs = GetConfigs<T>(kind);
            int index = configs.FindIndex(c => nameOf(c) == nameOf(config));
            if (index > -1) configs[index] = config;
            else configs.Add(config);
        }

        Variable Find(string name, VariableType type)
        {
            return Variables.Find(v => v.Name == name && v.VariableType == type);
        }

        Variable Get(string name, VariableType type)
        {
            Variable v = Find(name, type);
            if (v == null) throw new Exception("变量不存在: " + name);
            return v;
        }

        public bool Contains(string name) { return Variables.Exists(v => v.Name == name); }
        public bool ContainsStr(string name) { return Find(name, VariableType.文本) != null; }
        public bool ContainsInt(string name) { return Find(name, VariableType.整数) != null; }
        public bool ContainsList(string name) { return Find(name, VariableType.纯文本列表) != null; }
        public bool ContainsTable(string name) { return Find(name, VariableType.表) != null; }

        public string GetStr(string name) { return Get(name, VariableType.文本).StrValue ?? ""; }
        public int GetInt(string name) { return Get(name, VariableType.整数).IntValue; }
        public List<string> GetList(string name) { return Get(name, VariableType.纯文本列表).ListValue; }

        public DataTable GetTable(string name)
        {
            Variable v = Get(name, VariableType.表);
            if (v.TableValue == null) v.TableValue = new DataTable(name);
            return v.TableValue;
        }

        public void SetVarStr(string name, string value) { Get(name, VariableType.文本).StrValue = value; }
        public void SetVarInt(string name, int value) { Get(name, VariableType.整数).IntValue = value; }

        public void AddVarListText(string name, string text)
        {
            Variable v = Get(name, VariableType.纯文本列表);
            if (v.ListValue == null) v.ListValue = new List<string>();
            v.ListValue.Add(text);
        }

        /// <summary>
        /// 把文本中的 {$变量名} 换成变量的值
        /// </summary>
        public string ReplaceVar(string text)
        {
            return AddSlashReplaceVar(text, s => s);
        }

        /// <summary>
        /// 同 ReplaceVar，每个值先经过 addSlash
        /// </summary>
        public string AddSlashReplaceVar(string text, Func<string, string> addSlash)
        {
            if (string.IsNullOrEmpty(text)) return text;
            return Regex.Replace(text, @"\{\$([^{}]+?)\}", m =>
            {
                Variable v = Variables.Find(f => f.Name == m.Groups[1].Value);
                return v == null ? m.Value : addSlash(v.ToString());
            });
        }
    }
}
