/*
 * Binds the single-result response base to OrderResultVO and to the orders protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 委托下单响应
    /// </summary>
    public class OrderResponseVO : ResultResponseVO<OrderResultVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "orders".
            protocolName = EProtocolName.orders.ToString();
        }
    }
}
