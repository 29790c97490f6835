namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 商品历史价格查询结果
    /// </summary>
    public class SaleCommodityHispriceQueryResultVO : RetResultVO
    {
    }
}
