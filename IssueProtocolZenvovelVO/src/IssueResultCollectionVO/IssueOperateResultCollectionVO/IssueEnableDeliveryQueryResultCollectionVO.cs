namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 可交收持仓记录
    /// </summary>
    public class IssueEnableDeliveryQueryResultCollectionVO : EnableQtyCollectionVO
    {
    }
}
