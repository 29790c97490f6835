namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueDeliverySureResponseVO的RESULT段
    /// </summary>
    public class IssueDeliverySureResultVO : RetResultVO
    {
    }
}
