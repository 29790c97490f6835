/*
 * Single-result response for condition_order; RESULT holds a ConditionOrderResultVO, and
 * protocolName is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

    public class ConditionOrderResponseVO : ResultResponseVO<ConditionOrderResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.condition_order.ToString();
        }
    }
}
