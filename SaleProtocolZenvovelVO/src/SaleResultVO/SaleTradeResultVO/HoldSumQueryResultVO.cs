namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 持仓汇总查询结果
    /// </summary>
    public class HoldSumQueryResultVO : UpdateTimeResultVO
    {
    }
}
