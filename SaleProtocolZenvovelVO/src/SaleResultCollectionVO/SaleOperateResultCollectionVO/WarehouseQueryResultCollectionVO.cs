namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 仓库查询记录
    /// </summary>
    public class WarehouseQueryResultCollectionVO : WarehouseCollectionVO
    {
    }
}
