namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 交收申请查询结果
    /// </summary>
    public class SaleDeliveryQueryResultVO : RetResultVO
    {
    }
}
