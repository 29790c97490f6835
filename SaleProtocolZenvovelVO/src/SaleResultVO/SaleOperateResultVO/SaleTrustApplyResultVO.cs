namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 托管申请结果
    /// </summary>
    public class SaleTrustApplyResultVO : RetResultVO
    {
    }
}
