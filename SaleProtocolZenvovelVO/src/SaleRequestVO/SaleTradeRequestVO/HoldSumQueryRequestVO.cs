/*
 * Position summary query on CommodityHoldRequestVO. The protocol name is hold_query rather than
 * one built from the class name, and replies go into a new HoldSumQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 持仓汇总查询请求
    /// </summary>
    public class HoldSumQueryRequestVO : CommodityHoldRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new HoldSumQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.hold_query.ToString();
        }
    }
}
