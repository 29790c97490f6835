namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueSpecassignOrderQueryResponseVO的RESULT段
    /// </summary>
    public class IssueSpecassignOrderQueryResultVO : RetResultVO
    {
    }
}
