namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 分部工程质量验收记录表中各内容所在的列
    /// </summary>
    public enum ExcelLocation
    {
        /// <summary>
        /// 分部工程名称（第2行第5列）
        /// </summary>
        TableName = 4
    }
}
