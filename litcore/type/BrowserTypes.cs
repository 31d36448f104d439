namespace litcore.type
{
    /// <summary>
    /// 网页表单的处理方式
    /// </summary>
    public enum FormType
    {
        ReadToTable,
        PostGetView,
        CopyReplaceSubmit,
        CopyReplace,
    }
}
