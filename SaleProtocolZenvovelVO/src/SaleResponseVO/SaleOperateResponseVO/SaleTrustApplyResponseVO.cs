/*
 * Custody application response with one SaleTrustApplyResultVO as RESULT. It sets protocolName to
 * trust_apply.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 托管申请响应
    /// </summary>
    public class SaleTrustApplyResponseVO : ResultResponseVO<SaleTrustApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trust_apply.ToString();
        }
    }
}
