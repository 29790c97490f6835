namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTransferApplyResponseVO的RESULT段
    /// </summary>
    public class IssueTransferApplyResultVO : RetResultVO
    {
    }
}
