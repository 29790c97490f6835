namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// ReissueDeletepurchaseResponseVO的RESULT段
    /// </summary>
    public class ReissueDeletepurchaseResultVO : RetResultVO
    {
    }
}
