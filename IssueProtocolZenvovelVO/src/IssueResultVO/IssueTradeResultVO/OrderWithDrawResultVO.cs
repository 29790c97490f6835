namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// OrderWithDrawResponseVO的RESULT段
    /// </summary>
    public class OrderWithDrawResultVO : RetResultVO
    {
    }
}
