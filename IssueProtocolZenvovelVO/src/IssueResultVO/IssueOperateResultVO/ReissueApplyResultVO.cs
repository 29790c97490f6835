namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// ReissueApplyResponseVO的RESULT段
    /// </summary>
    public class ReissueApplyResultVO : RetResultVO
    {
    }
}
