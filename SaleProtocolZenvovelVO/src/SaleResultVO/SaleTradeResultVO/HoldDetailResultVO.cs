namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 持仓明细查询结果
    /// </summary>
    public class HoldDetailResultVO : UpdateTimeResultVO
    {
    }
}
