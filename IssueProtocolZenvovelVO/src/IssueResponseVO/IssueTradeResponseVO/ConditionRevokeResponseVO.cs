/*
 * Single-result response for condition_revoke; RESULT holds a ConditionRevokeResultVO, and
 * protocolName is the enum member's name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;

    public class ConditionRevokeResponseVO : ResultResponseVO<ConditionRevokeResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.condition_revoke.ToString();
        }
    }
}
