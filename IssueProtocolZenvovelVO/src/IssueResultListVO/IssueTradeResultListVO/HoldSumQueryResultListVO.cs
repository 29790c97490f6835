using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// HoldSumQueryResponseVO的RESULTLIST段
    /// </summary>
    public class HoldSumQueryResultListVO : RecordListVO<HoldSumResultCollectionVO>
    {
    }
}
