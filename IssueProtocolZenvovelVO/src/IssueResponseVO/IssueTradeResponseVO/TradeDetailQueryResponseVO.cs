/*
 * Response whose protocolName is trade_query, with a RESULT of TradeDetailQueryResultVO and a
 * RESULTLIST of TradeDetailQueryResultListVO. The list holds TradeDetailResultCollectionVO
 * records, printed one per line.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

    public class TradeDetailQueryResponseVO : ResultListResponseVO<TradeDetailQueryResultVO, TradeDetailQueryResultListVO, TradeDetailResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.trade_query.ToString();
        }
    }
}
