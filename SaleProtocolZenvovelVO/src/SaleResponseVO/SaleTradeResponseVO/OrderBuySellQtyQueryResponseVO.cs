/*
 * Binds the single-result response base to OrderBuySellQtyQueryResultVO and to the
 * order_buysell_qty_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 参考委托数量查询响应
    /// </summary>
    public class OrderBuySellQtyQueryResponseVO : ResultResponseVO<OrderBuySellQtyQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "order_buysell_qty_query".
            protocolName = EProtocolName.order_buysell_qty_query.ToString();
        }
    }
}
