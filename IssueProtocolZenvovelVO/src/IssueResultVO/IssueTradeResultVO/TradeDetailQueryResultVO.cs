namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// TradeDetailQueryResponseVO的RESULT段
    /// </summary>
    public class TradeDetailQueryResultVO : RetResultVO
    {
    }
}
