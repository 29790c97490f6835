namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// ReissuePurchaseMaxqtyQueryResponseVO的RESULT段
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryResultVO : MaxQtyResultVO
    {
    }
}
