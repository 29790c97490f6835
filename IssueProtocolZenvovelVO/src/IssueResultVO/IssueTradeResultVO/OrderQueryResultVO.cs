namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// OrderQueryResponseVO的RESULT段
    /// </summary>
    public class OrderQueryResultVO : UpdateTimeResultVO
    {
    }
}
