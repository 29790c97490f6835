/*
 * Warehouse query request that inherits all fields and serialization from CommodityIDRequestVO. It
 * only sets the protocol name warehouse_query and returns a new WarehouseQueryResponseVO for the
 * reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 仓库查询请求
    /// </summary>
    public class WarehouseQueryRequestVO : CommodityIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new WarehouseQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.warehouse_query.ToString();
        }
    }
}
