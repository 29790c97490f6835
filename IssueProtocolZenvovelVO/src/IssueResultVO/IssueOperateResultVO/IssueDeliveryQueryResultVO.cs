namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueDeliveryQueryResponseVO的RESULT段
    /// </summary>
    public class IssueDeliveryQueryResultVO : RetResultVO
    {
    }
}
