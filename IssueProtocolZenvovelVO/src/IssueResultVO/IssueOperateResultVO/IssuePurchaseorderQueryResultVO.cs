namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssuePurchaseorderQueryResponseVO的RESULT段
    /// </summary>
    public class IssuePurchaseorderQueryResultVO : RetResultVO
    {
    }
}
