/*
 * Closes the list-response base over the WarehouseQuery result, list and collection types, and
 * gives it the warehouse_query protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;
using SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO;
using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 仓库查询响应
    /// </summary>
    public class WarehouseQueryResponseVO : ResultListResponseVO<WarehouseQueryResultVO, WarehouseQueryResultListVO, WarehouseQueryResultCollectionVO>
    {
        protected override void SetProtocolName()
        {
            // The stored value is the identifier text "warehouse_query", not the enum's numeric
            // value.
            protocolName = EProtocolName.warehouse_query.ToString();
        }
    }
}
