/*
 * Response for reissue_trade_query with a RESULT of ReissueTradeQueryResultVO and a RESULTLIST of
 * ReissueTradeQueryResultListVO. Its records are ReissueTradeQueryResultCollectionVO, and ToString
 * prints one per line after the header.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueOperateResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueOperateResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO;

    public class ReissueTradeQueryResponseVO : ResultListResponseVO<ReissueTradeQueryResultVO, ReissueTradeQueryResultListVO, ReissueTradeQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.reissue_trade_query.ToString();
        }
    }
}
