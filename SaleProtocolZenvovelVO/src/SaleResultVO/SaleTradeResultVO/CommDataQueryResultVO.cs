namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 商品行情查询结果
    /// </summary>
    public class CommDataQueryResultVO : RetResultVO
    {
    }
}
