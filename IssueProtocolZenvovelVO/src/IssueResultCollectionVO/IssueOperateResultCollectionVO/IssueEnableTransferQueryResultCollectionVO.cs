namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 可过户持仓记录
    /// </summary>
    public class IssueEnableTransferQueryResultCollectionVO : EnableQtyCollectionVO
    {
    }
}
