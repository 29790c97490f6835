namespace IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO
{
    /// <summary>
    /// IssueSpecassignTradeQueryResponseVO的RESULT段
    /// </summary>
    public class IssueSpecassignTradeQueryResultVO : RetResultVO
    {
    }
}
