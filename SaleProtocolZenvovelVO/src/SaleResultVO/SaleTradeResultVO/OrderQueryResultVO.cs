namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 委托查询结果
    /// </summary>
    public class OrderQueryResultVO : UpdateTimeResultVO
    {
    }
}
