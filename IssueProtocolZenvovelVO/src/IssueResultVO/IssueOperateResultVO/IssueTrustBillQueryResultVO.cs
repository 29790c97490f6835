namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueTrustBillQueryResponseVO的RESULT段
    /// </summary>
    public class IssueTrustBillQueryResultVO : RetResultVO
    {
    }
}
