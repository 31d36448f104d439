namespace litcore.type
{
    /// <summary>
    /// 整数运算方式
    /// </summary>
    public enum IntType
    {
        Add,
        Minus,
        Set,
        Mutiply,
        Divide,
        Reset,
    }

    /// <summary>
    /// 条件判断的比较方式
    /// </summary>
    public enum LogicType
    {
        StringIsNullOrEmpty,
        StringIsNullOrWhiteSpace,
        StringStartWith,
        StringEqual,
        EqIntNumber,
        EqDoubleNumber,
        LessIntNumber,
        MoreEqualIntNumber,
        LessDoubleNumber,
        ZeroValue,
        StringContain,
        StringMatch,
        NumberInRange,
        NumberNotInRange,
        MoreIntNumber,
        DateInRange,
        StringLengthInRange,
    }

    /// <summary>
    /// 循环方式
    /// </summary>
    public enum LoopType
    {
        IntWhile,
        ListLst,
        CountString,
        ListLstString,
        Forever,
    }

    /// <summary>
    /// 文本判断方式
    /// </summary>
    public enum StrType
    {
        MatchWhile,
        MatchUntil,
        EndWith,
        NotEndWith,
        NotRegexMatch,
        NotStartWith,
        StartWith,
        DigitLength,
        Regex,
    }

    /// <summary>
    /// 变量类型转换方式
    /// </summary>
    public enum ConvertType
    {
        StrToInt,
        StrToList,
        ListJoin,
        ListToList,
        ListCount,
        StrLength,
        TableToStr,
        TableRowCount,
        StrSplit,
        TableToTable,
        ListToStr,
        StrToTable,
    }

    /// <summary>
    /// 文本编码转换方式
    /// </summary>
    public enum Encodetype
    {
        TurnToUTF8N,
        LitEncode,
        SjisEnc,
        GB2312Enc,
        BigEndianUTF16,
        LittleEndianUTF16,
        TurnToUTF16be,
        TurnToUTF16le,
        AutoDetect,
        UTF8,
        UTF8Enc,
        UTF8BOM,
    }

    /// <summary>
    /// 获取资源的来源
    /// </summary>
    public enum SourceType
    {
        HtmlCache,
        HtmlContext,
        Clipboard,
        Capture,
    }

    /// <summary>
    /// 表格的展示方式
    /// </summary>
    public enum TableType
    {
        Normal,
        Pivot,
        Pick,
        BillOfMaterial,
        Multiple,
        Radio,
        SelectData,
        SubTable,
        Check,
        Select,
    }
}
