using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO
{
    /// <summary>
    /// IssueSpecassignTradeQueryResponseVO的RESULTLIST段
    /// </summary>
    public class IssueSpecassignTradeQueryResultListVO : RecordListVO<IssueSpecassignTradeQueryResultCollectionVO>
    {
    }
}
