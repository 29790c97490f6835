namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 托管计划查询记录
    /// </summary>
    public class SaleTrustplanQueryResultCollectionVO : TrustPlanCollectionVO
    {
    }
}
