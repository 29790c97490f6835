namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 成交汇总查询结果
    /// </summary>
    public class TradeSumQueryResultVO : RetResultVO
    {
    }
}
