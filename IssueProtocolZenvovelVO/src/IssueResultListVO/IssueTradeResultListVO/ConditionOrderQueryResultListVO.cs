using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// ConditionOrderQueryResponseVO的RESULTLIST段
    /// </summary>
    public class ConditionOrderQueryResultListVO : RecordListVO<ConditionOrderInfo>
    {
    }
}
