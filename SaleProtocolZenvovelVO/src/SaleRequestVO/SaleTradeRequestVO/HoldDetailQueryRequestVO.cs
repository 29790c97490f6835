/*
 * Position detail query that inherits commodity code, update time and session from
 * CommodityHoldRequestVO. It uses the name holddetail_query and a new HoldDetailResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 持仓明细查询请求
    /// </summary>
    public class HoldDetailQueryRequestVO : CommodityHoldRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new HoldDetailResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.holddetail_query.ToString();
        }
    }
}
