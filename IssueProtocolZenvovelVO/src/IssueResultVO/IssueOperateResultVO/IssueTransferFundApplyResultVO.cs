namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTransferFundApplyResponseVO的RESULT段
    /// </summary>
    public class IssueTransferFundApplyResultVO : AmountResultVO
    {
    }
}
