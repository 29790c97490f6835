/*
 * Binds the single-result response base to OrderWithDrawResultVO and to the order_wd protocol
 * name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 委托撤单响应
    /// </summary>
    public class OrderWithDrawResponseVO : ResultResponseVO<OrderWithDrawResultVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "order_wd".
            protocolName = EProtocolName.order_wd.ToString();
        }
    }
}
