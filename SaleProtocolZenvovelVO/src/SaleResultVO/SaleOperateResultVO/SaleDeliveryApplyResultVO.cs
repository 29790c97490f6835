namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 交收申请结果
    /// </summary>
    public class SaleDeliveryApplyResultVO : RetResultVO
    {
    }
}
