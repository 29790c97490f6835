namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 发行申购查询结果
    /// </summary>
    public class SalePurchaseorderQueryResultVO : RetResultVO
    {
    }
}
