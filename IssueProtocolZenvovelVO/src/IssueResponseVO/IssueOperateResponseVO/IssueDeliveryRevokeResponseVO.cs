/*
 * Single-result reply for delivery_revoke over IssueDeliveryRevokeResultVO. It only sets that
 * protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueDeliveryRevokeResponseVO : ResultResponseVO<IssueDeliveryRevokeResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_revoke.ToString();
        }
    }
}
