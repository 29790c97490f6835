namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 条件单查询结果
    /// </summary>
    public class ConditionOrderQueryResultVO : RecordCountResultVO
    {
    }
}
