/*
 * Member fund summary query built entirely on TradeSessionRequestVO. It only names the protocol
 * firmsum_info and returns a new FirmSumInfoResponseVO for the reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 会员资金汇总查询请求
    /// </summary>
    public class FirmSumInfoRequestVO : TradeSessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new FirmSumInfoResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.firmsum_info.ToString();
        }
    }
}
