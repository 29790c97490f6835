namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// ConditionOrderResponseVO的RESULT段
    /// </summary>
    public class ConditionOrderResultVO : RetResultVO
    {
    }
}
