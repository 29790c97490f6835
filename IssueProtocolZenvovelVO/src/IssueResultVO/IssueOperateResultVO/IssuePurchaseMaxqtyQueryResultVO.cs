namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssuePurchaseMaxqtyQueryResponseVO的RESULT段
    /// </summary>
    public class IssuePurchaseMaxqtyQueryResultVO : MaxQtyResultVO
    {
    }
}
