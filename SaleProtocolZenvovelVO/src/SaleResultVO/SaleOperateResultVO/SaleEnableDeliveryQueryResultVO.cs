namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 可交收持仓查询结果
    /// </summary>
    public class SaleEnableDeliveryQueryResultVO : RetResultVO
    {
    }
}
