using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueTrustBillQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueTrustBillQueryResultListVO : RecordListVO<IssueTrustBillQueryResultCollectionVO>
    {
    }
}
