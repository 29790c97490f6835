namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 发行申购结果
    /// </summary>
    public class SalePurchaseResultVO : RetResultVO
    {
    }
}
