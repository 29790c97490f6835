/*
 * Response for tradesum_query with a RESULT of TradeSumQueryResultVO and a RESULTLIST of
 * TradeSumQueryResultListVO whose records are TradeSumResultCollectionVO. Each record is printed
 * on its own line.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO
{
    using IssueProtocol.Zenvovel.VO.IssueResultVO.IssueTradeResultVO;
    using IssueProtocol.Zenvovel.VO.IssueResultListVO.IssueTradeResultListVO;
    using IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueTradeResultCollectionVO;

    public class TradeSumQueryResponseVO : ResultListResponseVO<TradeSumQueryResultVO, TradeSumQueryResultListVO, TradeSumResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.tradesum_query.ToString();
        }
    }
}
