/*
 * Warehouse query for a commodity, built on CommodityIDRequestVO; its protocol name is
 * commodity_warehouse_query rather than a form of the class name, and its response is a new
 * SaleWarehouseQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 商品交收仓库查询请求
    /// </summary>
    public class SaleWarehouseQueryRequestVO : CommodityIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleWarehouseQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_warehouse_query.ToString();
        }
    }
}
