using SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO;

namespace SaleProtocol.Zenvovel.VO.SaleResultListVO.SaleOperateResultListVO
{
    /// <summary>
    /// 商品交收仓库查询记录列表
    /// </summary>
    public class SaleWarehouseQueryResultListVO : RecordListVO<SaleWarehouseQueryResultCollectionVO>
    {
    }
}
