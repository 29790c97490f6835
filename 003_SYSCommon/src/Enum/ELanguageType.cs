namespace SYSCommon.Enum
{
    /// <summary>
    /// 系统语言（资源文件 *.ch.resources 为中文）
    /// </summary>
    public enum ELanguageType
    {
        Chinese
    }
}
