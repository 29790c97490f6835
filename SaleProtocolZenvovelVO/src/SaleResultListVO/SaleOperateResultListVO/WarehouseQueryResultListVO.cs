using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 仓库查询记录列表
    /// </summary>
    public class WarehouseQueryResultListVO : RecordListVO<WarehouseQueryResultCollectionVO>
    {
    }
}
