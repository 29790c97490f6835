namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 商品交收仓库查询记录
    /// </summary>
    public class SaleWarehouseQueryResultCollectionVO : WarehouseCollectionVO
    {
    }
}
