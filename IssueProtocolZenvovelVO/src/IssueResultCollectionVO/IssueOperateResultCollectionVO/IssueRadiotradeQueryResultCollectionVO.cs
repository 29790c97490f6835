namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    /// <summary>
    /// 比例配售成交记录
    /// </summary>
    public class IssueRadiotradeQueryResultCollectionVO : AssignTradeCollectionVO
    {
    }
}
