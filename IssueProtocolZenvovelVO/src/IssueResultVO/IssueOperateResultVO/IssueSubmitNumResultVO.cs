namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueSubmitNumResponseVO的RESULT段
    /// </summary>
    public class IssueSubmitNumResultVO : RetResultVO
    {
    }
}
