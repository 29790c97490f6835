/*
 * Single-result response for reissue_apply, with RESULT typed as ReissueApplyResultVO and
 * protocolName set from the enum member.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class ReissueApplyResponseVO : ResultResponseVO<ReissueApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.reissue_apply.ToString();
        }
    }
}
