namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTrustapplyRevokeResponseVO的RESULT段
    /// </summary>
    public class IssueTrustapplyRevokeResultVO : RetResultVO
    {
    }
}
