using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// CommDataQueryResponseVO的RESULTLIST段
    /// </summary>
    public class CommDataQueryResultListVO : RecordListVO<CommDataResultCollectionVO>
    {
    }
}
