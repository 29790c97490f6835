namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueVerifycodeApplyResponseVO的RESULT段
    /// </summary>
    public class IssueVerifycodeApplyResultVO : RetResultVO
    {
    }
}
