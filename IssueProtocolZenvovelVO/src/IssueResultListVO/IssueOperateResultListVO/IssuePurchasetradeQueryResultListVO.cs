using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssuePurchasetradeQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssuePurchasetradeQueryResultListVO : RecordListVO<IssuePurchasetradeQueryResultCollectionVO>
    {
    }
}
