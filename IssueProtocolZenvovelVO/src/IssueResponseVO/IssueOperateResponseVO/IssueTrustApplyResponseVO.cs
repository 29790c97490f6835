/*
 * Single-result response for trust_apply; RESULT holds an IssueTrustApplyResultVO, and
 * protocolName is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueTrustApplyResponseVO : ResultResponseVO<IssueTrustApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trust_apply.ToString();
        }
    }
}
