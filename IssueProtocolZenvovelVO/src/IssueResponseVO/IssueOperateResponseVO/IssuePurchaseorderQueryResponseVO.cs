/*
 * Response for purchaseorder_query with a RESULT of IssuePurchaseorderQueryResultVO and a
 * RESULTLIST of IssuePurchaseorderQueryResultListVO. Its records are
 * IssuePurchaseorderQueryResultCollectionVO, and ToString prints one per line under the
 * protocolName header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssuePurchaseorderQueryResponseVO : ResultListResponseVO<IssuePurchaseorderQueryResultVO, IssuePurchaseorderQueryResultListVO, IssuePurchaseorderQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.purchaseorder_query.ToString();
        }
    }
}
