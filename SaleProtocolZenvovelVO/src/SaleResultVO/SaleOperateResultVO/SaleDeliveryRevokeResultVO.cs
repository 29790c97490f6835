namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 交收申请撤销结果
    /// </summary>
    public class SaleDeliveryRevokeResultVO : RetResultVO
    {
    }
}
