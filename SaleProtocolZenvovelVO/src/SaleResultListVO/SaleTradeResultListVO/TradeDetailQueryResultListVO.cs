using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 成交查询记录列表
    /// </summary>
    public class TradeDetailQueryResultListVO : RecordListVO<TradeDetailResultCollectionVO>
    {
    }
}
