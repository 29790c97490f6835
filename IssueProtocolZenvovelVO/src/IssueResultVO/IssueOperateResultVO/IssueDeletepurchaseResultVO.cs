namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueDeletepurchaseResponseVO的RESULT段
    /// </summary>
    public class IssueDeletepurchaseResultVO : RetResultVO
    {
    }
}
