using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

namespace IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO
{
    /// <summary>
    /// CommodityQueryResponseVO的RESULTLIST段
    /// </summary>
    public class CommodityQueryResultListVO : RecordListVO<CommodityResultCollectionVO>
    {
    }
}
