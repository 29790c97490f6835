/*
 * Closes the list-response base over the SaleWarehouseQuery result, list and collection types, and
 * gives it the commodity_warehouse_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 商品交收仓库查询响应
    /// </summary>
    public class SaleWarehouseQueryResponseVO : ResultListResponseVO<SaleWarehouseQueryResultVO, SaleWarehouseQueryResultListVO, SaleWarehouseQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The enum member's name, not its number, is stored, so renaming that member changes
            // this string.
            protocolName = EProtocolName.commodity_warehouse_query.ToString();
        }
    }
}
