using System.Collections.Generic;
using litcore.type;
using litsdk;

namespace litcore.activity
{
    /// <summary>
    /// 整数运算
    /// </summary>
    [ActivityInfo(Name = "Int", Index = 1, IsLinux = true)]
    public class IntActivity : Activity
    {
        public override string Name { get; set; } = "Int";
        public string IntVarName { get; set; } = "";
        public string SaveVarMame { get; set; } = "";
        public string SetVarName { get; set; } = "";
        public IntType IntType { get; set; }
        public int SetValue { get; set; } = 1;
    }

    /// <summary>
    /// 条件判断
    /// </summary>
    [ActivityInfo(Name = "Logic Decide", Index = 2, IsLinux = true)]
    public class LogicDecideActivity : DecisionActivity
    {
        public override string Name { get; set; } = "Logic Decide";
        public string ASetting { get; set; } = "";
        public string BSetting { get; set; } = "";
        public LogicType LogicType { get; set; }
        public bool Reverse { get; set; }
    }

    /// <summary>
    /// 文本判断
    /// </summary>
    [ActivityInfo(Name = "String Logic", Index = 3, IsLinux = true)]
    public class StrLogicActivity : DecisionActivity
    {
        public override string Name { get; set; } = "String Logic";
        public StrType StrType { get; set; }
        public string RegexPattern { get; set; } = "";
        public string VarName { get; set; } = "";
    }

    /// <summary>
    /// 文本替换
    /// </summary>
    [ActivityInfo(Name = "String Replace", Index = 4, IsLinux = true)]
    public class StrReplaceActivity : Activity
    {
        public override string Name { get; set; } = "String Replace";
        public string StrVarName { get; set; } = "";
        public string StrSaveVarName { get; set; } = "";
        public string OldStr { get; set; } = "";
        public string NewStr { get; set; } = "";
        public bool IsRegex { get; set; }
    }

    /// <summary>
    /// 设置变量值、清空变量
    /// </summary>
    [ActivityInfo(Name = "Set Variable", Index = 5, IsLinux = true)]
    public class ReSetVarActivity : Activity
    {
        public override string Name { get; set; } = "Set Variable";
        public string SaveVarName { get; set; } = "";
        public string SetVarValue { get; set; } = "";
        public VariableType VariableType { get; set; }
        public List<string> EmptyVarNames { get; set; } = new List<string>();
    }

    /// <summary>
    /// 列表处理：去空、去重、排序、取项
    /// </summary>
    [ActivityInfo(Name = "Trim List", Index = 6, IsLinux = true)]
    public class TrimListActivity : Activity
    {
        public override string Name { get; set; } = "Trim List";
        public string ListVarName { get; set; } = "";
        public string SaveVarName { get; set; } = "";
        public bool TrimEmpty { get; set; }
        public bool TrimRepeat { get; set; }
        public bool AscList { get; set; }
        public bool DescList { get; set; }
        public bool Reverse { get; set; }
        public bool ClearAll { get; set; }
        public bool DeleteWhenGet { get; set; }
        public bool GetFirst { get; set; }
        public bool GetLast { get; set; }
        public bool GetRandom { get; set; }
        public bool GetFixed { get; set; }
        public int PosNum { get; set; } = 2;
        public bool ListEmptyReturnEmpty { get; set; }
    }

    /// <summary>
    /// 变量类型转换
    /// </summary>
    [ActivityInfo(Name = "Convert", Index = 7, IsLinux = true)]
    public class ConvertActivity : Activity
    {
        public override string Name { get; set; } = "Convert";
        public ConvertType ConvertType { get; set; }
        public string VarNameA { get; set; } = "";
        public string VarNameB { get; set; } = "";
        public string JoinStr { get; set; } = "";
    }

    /// <summary>
    /// 文本编码转换
    /// </summary>
    [ActivityInfo(Name = "Text Encode", Index = 8, IsLinux = true)]
    public class TextEncodeActivity : Activity
    {
        public override string Name { get; set; } = "Text Encode";
        public Encodetype CodeType { get; set; }
        public string Encoding { get; set; } = "";
        public string StrVarName { get; set; } = "";
        public string SaveVarName { get; set; } = "";
    }

    /// <summary>
    /// 表格展示
    /// </summary>
    [ActivityInfo(Name = "Table", Index = 9, IsFront = true)]
    public class TableActivity : Activity
    {
        public override string Name { get; set; } = "Table";
        public string TableVarName { get; set; } = "";
        public TableType TableType { get; set; }
        public List<string> SeletFields { get; set; } = new List<string>();
        public List<string> EditFields { get; set; } = new List<string>();
    }

    /// <summary>
    /// 读写 CSV 文件
    /// </summary>
    [ActivityInfo(Name = "CSV", Index = 1, IsLinux = true)]
    public class CSVActivity : Activity
    {
        public override string Name { get; set; } = "CSV";
        public override ActivityGroup Group { get { return ActivityGroup.Files; } }
        public bool Read { get; set; }
        public string TableVarName { get; set; } = "";
        public string FileVarName { get; set; } = "";
        public bool OverWrite { get; set; }
    }

    /// <summary>
    /// 列出文件夹中的文件
    /// </summary>
    [ActivityInfo(Name = "File List", Index = 2, IsLinux = true)]
    public class GetFileListActivity : Activity
    {
        public override string Name { get; set; } = "File List";
        public override ActivityGroup Group { get { return ActivityGroup.Files; } }
        public string DirPath { get; set; } = "";
        public string Filter { get; set; } = "";
        public string ListVarName { get; set; } = "";
        public bool OnlyFileName { get; set; }
        public bool OnlyFileNameWithoutExt { get; set; }
        public bool DirList { get; set; }
    }

    /// <summary>
    /// 判断文件或文件夹是否存在
    /// </summary>
    [ActivityInfo(Name = "File Exists", Index = 3, IsLinux = true)]
    public class IOResExistsActivity : DecisionActivity
    {
        public override string Name { get; set; } = "File Exists";
        public override ActivityGroup Group { get { return ActivityGroup.Files; } }
        public string FileDirPath { get; set; } = "";
        public bool IsDir { get; set; }
    }

    /// <summary>
    /// 从网页缓存、网页内容、剪贴板或截图中获取资源
    /// </summary>
    [ActivityInfo(Name = "Get Resource", Index = 1, IsWinForm = true)]
    public class GetResourceActivity : Activity
    {
        public override string Name { get; set; } = "Get Resource";
        public override ActivityGroup Group { get { return ActivityGroup.Web; } }
        public string HtmlVarName { get; set; } = "";
        public string SaveVarName { get; set; } = "";
        public List<string> Contains { get; set; } = new List<string>();
        public List<string> NotContains { get; set; } = new List<string>();
        public List<SourceType> SourceTypes { get; set; } = new List<SourceType>();
    }
}
