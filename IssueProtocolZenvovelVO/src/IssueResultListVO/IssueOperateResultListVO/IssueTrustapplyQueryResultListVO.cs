using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueTrustapplyQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueTrustapplyQueryResultListVO : RecordListVO<IssueTrustapplyQueryResultCollectionVO>
    {
    }
}
