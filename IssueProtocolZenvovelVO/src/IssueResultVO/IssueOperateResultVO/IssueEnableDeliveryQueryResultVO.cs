namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueEnableDeliveryQueryResponseVO的RESULT段
    /// </summary>
    public class IssueEnableDeliveryQueryResultVO : RetResultVO
    {
    }
}
