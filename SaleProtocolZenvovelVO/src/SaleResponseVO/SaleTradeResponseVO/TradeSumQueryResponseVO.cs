/*
 * Closes the list-response base over the TradeSumQuery result and list types and
 * TradeSumResultCollectionVO, and gives it the tradesum_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 成交汇总查询响应
    /// </summary>
    public class TradeSumQueryResponseVO : ResultListResponseVO<TradeSumQueryResultVO, TradeSumQueryResultListVO, TradeSumResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "tradesum_query", not the enum's numeric
            // value.
            protocolName = EProtocolName.tradesum_query.ToString();
        }
    }
}
