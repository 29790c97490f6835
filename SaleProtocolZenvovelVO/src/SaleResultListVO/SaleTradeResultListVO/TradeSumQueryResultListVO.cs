using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO
{
    /// <summary>
    /// 成交汇总查询记录列表
    /// </summary>
    public class TradeSumQueryResultListVO : RecordListVO<TradeSumResultCollectionVO>
    {
    }
}
