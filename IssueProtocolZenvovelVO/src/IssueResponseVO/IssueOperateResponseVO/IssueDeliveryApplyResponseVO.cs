/*
 * Single-result reply for delivery_apply over IssueDeliveryApplyResultVO. Setting the protocol
 * name is its only code.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueDeliveryApplyResponseVO : ResultResponseVO<IssueDeliveryApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_apply.ToString();
        }
    }
}
