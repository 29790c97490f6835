namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 托管申请撤销结果
    /// </summary>
    public class SaleTrustapplyRevokeResultVO : RetResultVO
    {
    }
}
