/*
 * Response for purchase_maxqty_query that carries a single IssuePurchaseMaxqtyQueryResultVO as
 * RESULT; the enum member's name becomes protocolName, the header of the inherited ToString.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class IssuePurchaseMaxqtyQueryResponseVO : ResultResponseVO<IssuePurchaseMaxqtyQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.purchase_maxqty_query.ToString();
        }
    }
}
