namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO
{
    /// <summary>
    /// ConditionRevokeResponseVO的RESULT段
    /// </summary>
    public class ConditionRevokeResultVO : RetResultVO
    {
    }
}
