namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueDeliveryRevokeResponseVO的RESULT段
    /// </summary>
    public class IssueDeliveryRevokeResultVO : RetResultVO
    {
    }
}
