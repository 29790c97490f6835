/*
 * Single-result reply for delivery_fund_apply, typed on IssueDeliveryFundApplyResultVO. Its only
 * code sets that protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueDeliveryFundApplyResponseVO : ResultResponseVO<IssueDeliveryFundApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_fund_apply.ToString();
        }
    }
}
