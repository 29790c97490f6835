namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 发行中签查询结果
    /// </summary>
    public class SalePurchasetradeQueryResultVO : RetResultVO
    {
    }
}
