using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueRatioassignQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueRatioassignQueryResultListVO : RecordListVO<IssueRatioassignQueryResultCollectionVO>
    {
    }
}
