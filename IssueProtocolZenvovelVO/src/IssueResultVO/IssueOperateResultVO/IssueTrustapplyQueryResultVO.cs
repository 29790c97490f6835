namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTrustapplyQueryResponseVO的RESULT段
    /// </summary>
    public class IssueTrustapplyQueryResultVO : RetResultVO
    {
    }
}
