using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssuePurchaseorderQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssuePurchaseorderQueryResultListVO : RecordListVO<IssuePurchaseorderQueryResultCollectionVO>
    {
    }
}
