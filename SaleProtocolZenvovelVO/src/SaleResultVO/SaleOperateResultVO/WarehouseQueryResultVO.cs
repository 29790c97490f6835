namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 仓库查询结果
    /// </summary>
    public class WarehouseQueryResultVO : RetResultVO
    {
    }
}
