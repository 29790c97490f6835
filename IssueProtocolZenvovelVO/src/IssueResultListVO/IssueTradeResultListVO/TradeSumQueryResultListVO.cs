using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// TradeSumQueryResponseVO的RESULTLIST段
    /// </summary>
    public class TradeSumQueryResultListVO : RecordListVO<TradeSumResultCollectionVO>
    {
    }
}
