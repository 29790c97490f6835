/*
 * Commodity information query built on TradeCommodityIDRequestVO. It adds the protocol name
 * commodity_query and returns a new CommodityQueryResponseVO for the reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 商品信息查询请求
    /// </summary>
    public class CommodityQueryRequestVO : TradeCommodityIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new CommodityQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_query.ToString();
        }
    }
}
