namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 定向配售成交记录
    /// </summary>
    public class IssueSpecassignTradeQueryResultCollectionVO : AssignTradeCollectionVO
    {
    }
}
