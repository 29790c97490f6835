/*
 * Response for purchasetrade_query with a RESULT of IssuePurchasetradeQueryResultVO and a
 * RESULTLIST of IssuePurchasetradeQueryResultListVO. Its records are
 * IssuePurchasetradeQueryResultCollectionVO, and the inherited ToString prints one per line after
 * the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssuePurchasetradeQueryResponseVO : ResultListResponseVO<IssuePurchasetradeQueryResultVO, IssuePurchasetradeQueryResultListVO, IssuePurchasetradeQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.purchasetrade_query.ToString();
        }
    }
}
