/*
 * Single-result response for verifycode_apply; RESULT holds an IssueVerifycodeApplyResultVO, and
 * protocolName is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueVerifycodeApplyResponseVO : ResultResponseVO<IssueVerifycodeApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.verifycode_apply.ToString();
        }
    }
}
