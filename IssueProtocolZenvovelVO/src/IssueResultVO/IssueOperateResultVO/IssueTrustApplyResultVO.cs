namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTrustApplyResponseVO的RESULT段
    /// </summary>
    public class IssueTrustApplyResultVO : RetResultVO
    {
    }
}
