/*
 * Commodity query request that adds no fields to SessionRequestVO; it sets the protocol name to
 * sale_commodity_query and returns a new SaleCommodityQueryResponseVO as its response object on
 * each call.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 发行商品查询请求
    /// </summary>
    public class SaleCommodityQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleCommodityQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.sale_commodity_query.ToString();
        }
    }
}
