/*
 * Single-result response for ratioassign_sure; RESULT holds an IssueRatioassignSureResultVO, and
 * protocolName is set from the matching enum member.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssueRatioassignSureResponseVO : ResultResponseVO<IssueRatioassignSureResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.ratioassign_sure.ToString();
        }
    }
}
