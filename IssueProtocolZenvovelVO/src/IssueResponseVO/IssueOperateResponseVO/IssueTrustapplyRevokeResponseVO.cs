/*
 * Single-result response for trustapply_revoke; RESULT holds an IssueTrustapplyRevokeResultVO, and
 * protocolName is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueTrustapplyRevokeResponseVO : ResultResponseVO<IssueTrustapplyRevokeResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trustapply_revoke.ToString();
        }
    }
}
