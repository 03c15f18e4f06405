namespace ZenviLio.Pritatra.Business
{
    /// <summary>
    /// 目录树节点上的数据（模板、用户表格、用户文件夹）
    /// </summary>
    public interface IData
    {
        /// <summary>
        /// 作为子节点父ID的节点ID
        /// </summary>
        string GetNodeID();

        int SortID { get; set; }

        bool UpdateSortID(int sortid);
    }

    /// <summary>
    /// 用户自己的节点（表格、文件夹），可以移动到别的父节点下
    /// </summary>
    public interface IUserData : IData
    {
        bool UpdateParentNodeID(string NodeID);
    }

    /// <summary>
    /// 目录树图标序号
    /// </summary>
    public enum TreeImageList
    {
        /// <summary>
        /// 用户表格
        /// </summary>
        Table = 4,
        /// <summary>
        /// 检验批表格
        /// </summary>
        Note = 16
    }
}
