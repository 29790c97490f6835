/*
 * Query request sent under protocol name specassign_trade_query that adds no fields to
 * SessionRequestVO and returns a new SaleSpecassignTradeQueryResponseVO as its response object on
 * each call.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 定向配售成交查询请求
    /// </summary>
    public class SaleSpecassignTradeQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleSpecassignTradeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.specassign_trade_query.ToString();
        }
    }
}
