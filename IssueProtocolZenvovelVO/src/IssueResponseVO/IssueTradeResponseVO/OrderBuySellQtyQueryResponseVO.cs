/*
 * Single-result response for order_buysell_qty_query; RESULT holds an
 * OrderBuySellQtyQueryResultVO, and protocolName is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

    public class OrderBuySellQtyQueryResponseVO : ResultResponseVO<OrderBuySellQtyQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.order_buysell_qty_query.ToString();
        }
    }
}
