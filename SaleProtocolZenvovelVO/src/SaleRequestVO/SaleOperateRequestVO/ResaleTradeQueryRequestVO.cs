/*
 * Resale trade query request with no fields of its own. It takes its contents from
 * SessionRequestVO and only fixes the resale_trade_query command and its response type.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 二次发售成交查询请求
    /// </summary>
    public class ResaleTradeQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new ResaleTradeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_trade_query.ToString();
        }
    }
}
