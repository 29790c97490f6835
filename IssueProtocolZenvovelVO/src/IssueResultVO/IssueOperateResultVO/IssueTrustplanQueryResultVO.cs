namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTrustplanQueryResponseVO的RESULT段
    /// </summary>
    public class IssueTrustplanQueryResultVO : RetResultVO
    {
    }
}
