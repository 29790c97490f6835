/*
 * Binds the single-result response base to SaleVerifycodeApplyResultVO and to the verifycode_apply
 * protocol name.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 验证码申请响应
    /// </summary>
    public class SaleVerifycodeApplyResponseVO : ResultResponseVO<SaleVerifycodeApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            // Enum ToString gives the member's identifier, so the stored name is
            // "verifycode_apply".
            protocolName = EProtocolName.verifycode_apply.ToString();
        }
    }
}
