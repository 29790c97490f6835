namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 撤销申购结果
    /// </summary>
    public class SaleDeletepurchaseResultVO : RetResultVO
    {
    }
}
