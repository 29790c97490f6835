namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// ReissueApplyQueryResponseVO的RESULT段
    /// </summary>
    public class ReissueApplyQueryResultVO : RetResultVO
    {
    }
}
