/*
 * Single-result response whose protocolName is orders, not a name matching the class, with RESULT
 * typed as OrderResultVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

    public class OrderResponseVO : ResultResponseVO<OrderResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.orders.ToString();
        }
    }
}
