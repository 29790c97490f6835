namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// TradeSumQueryResponseVO的RESULT段
    /// </summary>
    public class TradeSumQueryResultVO : RetResultVO
    {
    }
}
