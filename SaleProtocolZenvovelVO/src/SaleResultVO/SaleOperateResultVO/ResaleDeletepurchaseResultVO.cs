namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 二次发售撤销申购结果
    /// </summary>
    public class ResaleDeletepurchaseResultVO : RetResultVO
    {
    }
}
