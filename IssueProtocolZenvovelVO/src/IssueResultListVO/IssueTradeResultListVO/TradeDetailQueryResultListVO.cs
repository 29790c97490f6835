using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// TradeDetailQueryResponseVO的RESULTLIST段
    /// </summary>
    public class TradeDetailQueryResultListVO : RecordListVO<TradeDetailResultCollectionVO>
    {
    }
}
