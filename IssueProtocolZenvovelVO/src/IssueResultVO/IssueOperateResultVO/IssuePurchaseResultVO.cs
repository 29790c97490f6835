namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssuePurchaseResponseVO的RESULT段
    /// </summary>
    public class IssuePurchaseResultVO : RetResultVO
    {
    }
}
