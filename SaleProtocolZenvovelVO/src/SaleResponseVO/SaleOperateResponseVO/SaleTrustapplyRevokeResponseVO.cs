/*
 * Custody application revocation response with one SaleTrustapplyRevokeResultVO as RESULT. It sets
 * protocolName to trustapply_revoke.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 托管申请撤销响应
    /// </summary>
    public class SaleTrustapplyRevokeResponseVO : ResultResponseVO<SaleTrustapplyRevokeResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trustapply_revoke.ToString();
        }
    }
}
