namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 托管申请查询结果
    /// </summary>
    public class SaleTrustapplyQueryResultVO : RetResultVO
    {
    }
}
