/*
 * Single-result response for the purchase protocol, with RESULT typed as IssuePurchaseResultVO and
 * protocolName set to the enum member's name "purchase".
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssuePurchaseResponseVO : ResultResponseVO<IssuePurchaseResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.purchase.ToString();
        }
    }
}
