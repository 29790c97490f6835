/*
 * Single-result response for transfer_apply; RESULT holds an IssueTransferApplyResultVO, and
 * protocolName is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueTransferApplyResponseVO : ResultResponseVO<IssueTransferApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.transfer_apply.ToString();
        }
    }
}
