namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 托管计划查询结果
    /// </summary>
    public class SaleTrustplanQueryResultVO : RetResultVO
    {
    }
}
