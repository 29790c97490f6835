namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// ConditionOrderQueryResponseVO的RESULT段
    /// </summary>
    public class ConditionOrderQueryResultVO : RetResultVO
    {
    }
}
