namespace litcore.type
{
    /// <summary>
    /// HTTP 请求体的类型，顺序与编辑器的页签相同
    /// </summary>
    public enum BodyType
    {
        None = 0,
        FormUrlEncoded = 1,
        FormData = 2,
        Raw = 3,
        Binary = 4,
    }
}
