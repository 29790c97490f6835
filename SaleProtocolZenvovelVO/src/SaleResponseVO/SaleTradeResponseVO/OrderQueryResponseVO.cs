/*
 * Closes the list-response base over the OrderQuery result and list types and
 * OrderResultCollectionVO, and gives it the my_order_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleTradeResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO
{
    /// <summary>
    /// 委托查询响应
    /// </summary>
    public class OrderQueryResponseVO : ResultListResponseVO<OrderQueryResultVO, OrderQueryResultListVO, OrderResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The member used is my_order_query, not an order_query name, and its identifier text
            // is stored.
            protocolName = EProtocolName.my_order_query.ToString();
        }
    }
}
