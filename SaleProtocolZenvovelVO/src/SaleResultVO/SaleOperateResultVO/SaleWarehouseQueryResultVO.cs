namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 商品交收仓库查询结果
    /// </summary>
    public class SaleWarehouseQueryResultVO : RetResultVO
    {
    }
}
