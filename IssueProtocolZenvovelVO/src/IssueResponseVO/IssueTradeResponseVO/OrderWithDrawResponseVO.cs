/*
 * Single-result response whose protocolName is order_wd; RESULT holds an OrderWithDrawResultVO,
 * printed under that header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

    public class OrderWithDrawResponseVO : ResultResponseVO<OrderWithDrawResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.order_wd.ToString();
        }
    }
}
