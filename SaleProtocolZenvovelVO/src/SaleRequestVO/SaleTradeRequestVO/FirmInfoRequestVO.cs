/*
 * Member information query that uses TradeSessionRequestVO's fields and text output unchanged. It
 * adds the protocol name firm_info and a new FirmInfoResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 会员信息查询请求
    /// </summary>
    public class FirmInfoRequestVO : TradeSessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new FirmInfoResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.firm_info.ToString();
        }
    }
}
