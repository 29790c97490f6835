/*
 * Requests system status with only the inherited user ID and session number, so its text is the
 * header, <U> and <SI>. It uses the sysstatus_query name and expects a
 * SystemStatusQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 系统状态查询请求
    /// </summary>
    public class SystemStatusQueryRequestVO : TradeSessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SystemStatusQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.sysstatus_query.ToString();
        }
    }
}
