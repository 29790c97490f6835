namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 交收确认结果
    /// </summary>
    public class SaleDeliverySureResultVO : RetResultVO
    {
    }
}
