namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueRatioassignSureResponseVO的RESULT段
    /// </summary>
    public class IssueRatioassignSureResultVO : RetResultVO
    {
    }
}
