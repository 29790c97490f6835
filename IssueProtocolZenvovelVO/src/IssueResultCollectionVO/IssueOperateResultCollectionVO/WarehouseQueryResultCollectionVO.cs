namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 仓库记录
    /// </summary>
    public class WarehouseQueryResultCollectionVO : WarehouseCollectionVO
    {
    }
}
