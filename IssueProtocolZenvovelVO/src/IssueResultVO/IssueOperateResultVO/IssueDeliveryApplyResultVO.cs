namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueDeliveryApplyResponseVO的RESULT段
    /// </summary>
    public class IssueDeliveryApplyResultVO : RetResultVO
    {
    }
}
