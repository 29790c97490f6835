using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueSpecassignOrderQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueSpecassignOrderQueryResultListVO : RecordListVO<IssueSpecassignOrderQueryResultCollectionVO>
    {
    }
}
