namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueRatioassignQueryResponseVO的RESULT段
    /// </summary>
    public class IssueRatioassignQueryResultVO : RetResultVO
    {
    }
}
