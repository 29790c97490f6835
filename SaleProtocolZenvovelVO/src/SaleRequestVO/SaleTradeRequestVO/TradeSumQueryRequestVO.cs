/*
 * Requests a trade summary with only the user ID and session number inherited from
 * TradeSessionRequestVO. It uses the tradesum_query name and expects a TradeSumQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 成交汇总查询请求
    /// </summary>
    public class TradeSumQueryRequestVO : TradeSessionRequestVO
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
