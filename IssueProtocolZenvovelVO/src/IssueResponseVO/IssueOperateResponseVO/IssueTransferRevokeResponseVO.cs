/*
 * Single-result response for transfer_revoke; RESULT holds an IssueTransferRevokeResultVO, and
 * protocolName is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueTransferRevokeResponseVO : ResultResponseVO<IssueTransferRevokeResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.transfer_revoke.ToString();
        }
    }
}
