namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 挂单明细查询结果
    /// </summary>
    public class PendingQueryResultVO : RecordCountResultVO
    {
    }
}
