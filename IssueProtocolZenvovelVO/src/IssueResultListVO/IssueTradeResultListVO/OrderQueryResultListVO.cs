using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// OrderQueryResponseVO的RESULTLIST段
    /// </summary>
    public class OrderQueryResultListVO : RecordListVO<OrderResultCollectionVO>
    {
    }
}
