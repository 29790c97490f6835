namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 条件下单结果
    /// </summary>
    public class ConditionOrderResultVO : RetResultVO
    {
    }
}
