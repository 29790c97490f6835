namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// CommDataQueryResponseVO的RESULT段
    /// </summary>
    public class CommDataQueryResultVO : RetResultVO
    {
    }
}
