/*
 * Single-result response for reissue_purchase_maxqty_query; RESULT is a
 * ReissuePurchaseMaxqtyQueryResultVO, and protocolName comes from the matching enum member.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;

    public class ReissuePurchaseMaxqtyQueryResponseVO : ResultResponseVO<ReissuePurchaseMaxqtyQueryResultVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.reissue_purchase_maxqty_query.ToString();
        }
    }
}
