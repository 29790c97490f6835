namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueDeliveryFundApplyResponseVO的RESULT段
    /// </summary>
    public class IssueDeliveryFundApplyResultVO : AmountResultVO
    {
    }
}
