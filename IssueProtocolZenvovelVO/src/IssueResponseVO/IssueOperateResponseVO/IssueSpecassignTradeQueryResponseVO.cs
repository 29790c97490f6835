/*
 * Response for specassign_trade_query with a RESULT of IssueSpecassignTradeQueryResultVO and a
 * RESULTLIST of IssueSpecassignTradeQueryResultListVO. Its records are
 * IssueSpecassignTradeQueryResultCollectionVO, and ToString prints one per line after the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class IssueSpecassignTradeQueryResponseVO : ResultListResponseVO<IssueSpecassignTradeQueryResultVO, IssueSpecassignTradeQueryResultListVO, IssueSpecassignTradeQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.specassign_trade_query.ToString();
        }
    }
}
