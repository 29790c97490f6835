namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 发行商品查询结果
    /// </summary>
    public class SaleCommodityQueryResultVO : RetResultVO
    {
    }
}
