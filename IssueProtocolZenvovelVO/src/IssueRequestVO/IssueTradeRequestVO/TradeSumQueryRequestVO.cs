/*
 * Requests the trade summary query with no fields of its own, sending just the header, U and SI.
 * It pairs with TradeSumQueryResponseVO under the tradesum_query protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:成交汇总查询请求
    /// </summary>
    public class TradeSumQueryRequestVO : TradeUserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new TradeSumQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.tradesum_query.ToString();
        }
    }
}
