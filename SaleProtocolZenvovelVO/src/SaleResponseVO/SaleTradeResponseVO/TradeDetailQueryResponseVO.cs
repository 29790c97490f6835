/*
 * Closes the list-response base over the TradeDetailQuery result and list types and
 * TradeDetailResultCollectionVO, and gives it the trade_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 成交查询响应
    /// </summary>
    public class TradeDetailQueryResponseVO : ResultListResponseVO<TradeDetailQueryResultVO, TradeDetailQueryResultListVO, TradeDetailResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The member is trade_query, not a tradedetail name, and its identifier text is
            // stored.
            protocolName = EProtocolName.trade_query.ToString();
        }
    }
}
