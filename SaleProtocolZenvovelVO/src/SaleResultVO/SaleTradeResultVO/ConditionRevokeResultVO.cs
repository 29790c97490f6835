namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 条件单撤单结果
    /// </summary>
    public class ConditionRevokeResultVO : RetResultVO
    {
    }
}
