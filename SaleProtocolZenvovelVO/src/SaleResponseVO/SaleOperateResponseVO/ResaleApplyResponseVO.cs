/*
 * Resale apply response that holds one ResaleApplyResultVO as RESULT. It only sets protocolName to
 * resale_apply, and the base class renders it.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 二次发售申购响应
    /// </summary>
    public class ResaleApplyResponseVO : ResultResponseVO<ResaleApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_apply.ToString();
        }
    }
}
