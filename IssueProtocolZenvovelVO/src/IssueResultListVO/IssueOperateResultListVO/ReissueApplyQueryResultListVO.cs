using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// ReissueApplyQueryResponseVO的RESULTLIST段
    /// </summary>
    public class ReissueApplyQueryResultListVO : RecordListVO<ReissueApplyQueryResultCollectionVO>
    {
    }
}
