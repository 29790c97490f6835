/*
 * Single-result reply for delivery_sure over IssueDeliverySureResultVO. It only sets that protocol
 * name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueDeliverySureResponseVO : ResultResponseVO<IssueDeliverySureResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.delivery_sure.ToString();
        }
    }
}
