using System.Collections.Generic;
using System.Data;

namespace litsdk
{
    /// <summary>
    /// 流程变量：初始值随项目保存，运行时的值在各 *Value 中
    /// </summary>
    public class Variable
    {
        public string Name { get; set; }
        public VariableType VariableType { get; set; }
        public string InitStrValue { get; set; } = "";
        public int InitIntValue { get; set; }
        public string StrValue { get; set; }
        public int IntValue { get; set; }
        public List<string> ListValue { get; set; } = new List<string>();
        public DataTable TableValue { get; set; }

        /// <summary>
        /// 把运行时的值设回初始值
        /// </summary>
        public void Reset()
        {
            StrValue = InitStrValue ?? "";
            IntValue = InitIntValue;
            ListValue = new List<string>();
            TableValue = new DataTable(Name);
        }

        /// <summary>
        /// 文本形式的值
        /// </summary>
        public override string ToString()
        {
            switch (VariableType)
            {
                case VariableType.整数: return IntValue.ToString();
                case VariableType.纯文本列表: return string.Join("\r\n", ListValue ?? new List<string>());
                case VariableType.表: return TableValue == null ? "" : Newtonsoft.Json.JsonConvert.SerializeObject(TableValue);
                default: return StrValue ?? "";
            }
        }
    }
}
