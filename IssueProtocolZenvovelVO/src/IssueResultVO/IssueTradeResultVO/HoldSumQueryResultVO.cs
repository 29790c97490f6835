namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// HoldSumQueryResponseVO的RESULT段
    /// </summary>
    public class HoldSumQueryResultVO : UpdateTimeResultVO
    {
    }
}
