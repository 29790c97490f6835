namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 商品信息查询结果
    /// </summary>
    public class CommodityQueryResultVO : RetResultVO
    {
    }
}
