/*
 * Single-result response for reissue_deletepurchase; RESULT is a ReissueDeletepurchaseResultVO,
 * and protocolName comes from the matching enum member.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class ReissueDeletepurchaseResponseVO : ResultResponseVO<ReissueDeletepurchaseResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.reissue_deletepurchase.ToString();
        }
    }
}
