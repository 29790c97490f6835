namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 成交查询结果
    /// </summary>
    public class TradeDetailQueryResultVO : RetResultVO
    {
    }
}
