using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueTrustplanQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueTrustplanQueryResultListVO : RecordListVO<IssueTrustplanQueryResultCollectionVO>
    {
    }
}
