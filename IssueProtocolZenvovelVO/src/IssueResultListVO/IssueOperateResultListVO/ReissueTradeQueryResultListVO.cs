using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// ReissueTradeQueryResponseVO的RESULTLIST段
    /// </summary>
    public class ReissueTradeQueryResultListVO : RecordListVO<ReissueTradeQueryResultCollectionVO>
    {
    }
}
