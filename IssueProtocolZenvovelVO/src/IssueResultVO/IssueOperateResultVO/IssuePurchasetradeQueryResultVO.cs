namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssuePurchasetradeQueryResponseVO的RESULT段
    /// </summary>
    public class IssuePurchasetradeQueryResultVO : RetResultVO
    {
    }
}
