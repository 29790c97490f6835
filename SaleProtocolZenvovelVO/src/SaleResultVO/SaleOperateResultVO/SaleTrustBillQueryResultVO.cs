namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 可托管仓单查询结果
    /// </summary>
    public class SaleTrustBillQueryResultVO : RetResultVO
    {
    }
}
