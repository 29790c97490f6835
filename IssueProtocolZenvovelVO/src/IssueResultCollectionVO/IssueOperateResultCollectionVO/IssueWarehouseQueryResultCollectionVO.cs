namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 商品交收仓库记录
    /// </summary>
    public class IssueWarehouseQueryResultCollectionVO : WarehouseCollectionVO
    {
    }
}
