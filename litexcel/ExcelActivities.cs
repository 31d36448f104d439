using litsdk;

namespace litexcel
{
    /// <summary>
    /// Excel 步骤的基类：工具箱分组
    /// </summary>
    public abstract class ExcelActivity : Activity
    {
        public override ActivityGroup Group { get { return ActivityGroup.Excel; } }
    }

    /// <summary>
    /// 打开工作簿，以 ExcelName 命名，其他 Excel 步骤按此名称选择
    /// </summary>
    [ActivityInfo(Name = "Open Excel", Index = 0, IsLinux = true)]
    public class OpenActivity : ExcelActivity
    {
        public override string Name { get; set; } = "Open Excel";
        public string ExcelPath { get; set; } = "";
        public string ExcelName { get; set; } = "";
        public string SheetName { get; set; } = "";
    }

    /// <summary>
    /// Sheet 页操作
    /// </summary>
    [ActivityInfo(Name = "Excel Sheet", Index = 1, IsLinux = true)]
    public class SheetActivity : ExcelActivity
    {
        public override string Name { get; set; } = "Excel Sheet";
        public string ExcelName { get; set; } = "";
        public SheetType SheetType { get; set; } = SheetType.Select;
        public string SheetName { get; set; } = "";
        public bool SwitchAfterChange { get; set; }
    }

    /// <summary>
    /// 读取单元格、区域或 Sheet 页
    /// </summary>
    [ActivityInfo(Name = "Read Excel", Index = 2, IsLinux = true)]
    public class ReadActivity : ExcelActivity
    {
        public override string Name { get; set; } = "Read Excel";
        public string ExcelName { get; set; } = "";
        public ReadType ReadType { get; set; } = ReadType.Range;
        public string RowStart { get; set; } = "";
        public string ColStart { get; set; } = "";
        public string RowEnd { get; set; } = "";
        public string ColEnd { get; set; } = "";
        public bool LastRow { get; set; }
        public bool LastCol { get; set; }
        public bool SelectFirstIsHeader { get; set; }
        public string SaveVarName { get; set; } = "";
    }

    /// <summary>
    /// 写入变量的值（或图片）
    /// </summary>
    [ActivityInfo(Name = "Write Excel", Index = 3, IsLinux = true)]
    public class WriteActivity : ExcelActivity
    {
        public override string Name { get; set; } = "Write Excel";
        public string ExcelName { get; set; } = "";
        public string RowStart { get; set; } = "";
        public string ColStart { get; set; } = "";
        public string WriteVarName { get; set; } = "";
        public bool IsImage { get; set; }
        public string ColWidth { get; set; } = "";
        public string RowHeight { get; set; } = "";
        public AnchorType AnchorType { get; set; } = AnchorType.TwoCellAnchorEditAndResize;
    }

    /// <summary>
    /// 删除行
    /// </summary>
    [ActivityInfo(Name = "Delete Rows", Index = 4, IsLinux = true)]
    public class DeleteRowActivity : ExcelActivity
    {
        public override string Name { get; set; } = "Delete Rows";
        public string ExcelName { get; set; } = "";
        public DeleteRowType DeleteRowType { get; set; } = DeleteRowType.SelectRows;
        public string RowStart { get; set; } = "";
        public string RowEnd { get; set; } = "";
        public bool LastRowNum { get; set; }
    }

    /// <summary>
    /// 工作簿信息：Sheet 名称、表头、行数
    /// </summary>
    [ActivityInfo(Name = "Excel Info", Index = 5, IsLinux = true)]
    public class ExcelInfoActivity : ExcelActivity
    {
        public override string Name { get; set; } = "Excel Info";
        public string ExcelName { get; set; } = "";
        public string SheetNamesVarName { get; set; } = "";
        public string SheetHeaderVarName { get; set; } = "";
        public string SheetRowCountVarName { get; set; } = "";
    }

    /// <summary>
    /// 保存工作簿
    /// </summary>
    [ActivityInfo(Name = "Save Excel", Index = 6, IsLinux = true)]
    public class SaveActivity : ExcelActivity
    {
        public override string Name { get; set; } = "Save Excel";
        public string ExcelName { get; set; } = "";
        public SaveType SaveType { get; set; } = SaveType.Default;
        public string SaveAsPath { get; set; } = "";
        public bool CloseAfterSave { get; set; }
    }

    /// <summary>
    /// Excel 文件与表变量互转
    /// </summary>
    [ActivityInfo(Name = "Excel To Table", Index = 7, IsLinux = true)]
    public class ExcelToTableActivity : ExcelActivity
    {
        public override string Name { get; set; } = "Excel To Table";
        public ExcelToTableType ExcelToTableType { get; set; } = ExcelToTableType.ToTable;
        public string ExcelFilePath { get; set; } = "";
        public string SheetName { get; set; } = "";
        public string TableVarName { get; set; } = "";
        public bool OverWrite { get; set; }
    }

    /// <summary>
    /// Sheet 页操作类型
    /// </summary>
    public enum SheetType
    {
        Select,
        Create,
        Open,
        Save,
        Close,
    }

    /// <summary>
    /// 读取方式
    /// </summary>
    public enum ReadType
    {
        Sheet,
        Range,
        Cell,
        OneSheet,
    }

    /// <summary>
    /// 图片的锚定方式
    /// </summary>
    public enum AnchorType
    {
        TwoCellAnchorEditAndResize,
        OneCellAnchorEditOnly,
        AbsoluteAnchor,
    }

    /// <summary>
    /// 删除方式
    /// </summary>
    public enum DeleteRowType
    {
        AllRows,
        SelectRows,
        RowsAfter,
        RowsBefore,
    }

    /// <summary>
    /// 保存方式：原文件、另存为 Excel 文件、网页文件
    /// </summary>
    public enum SaveType
    {
        Default,
        ExcelFile,
        WebFile,
    }

    /// <summary>
    /// 方向：Excel 到表变量，表变量到 Excel 文件
    /// </summary>
    public enum ExcelToTableType
    {
        ToTable,
        ToFile,
    }
}
