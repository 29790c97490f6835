/*
 * Transfer application response with one SaleTransferApplyResultVO as RESULT. Only protocolName,
 * transfer_apply, is set here.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 过户申请响应
    /// </summary>
    public class SaleTransferApplyResponseVO : ResultResponseVO<SaleTransferApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_apply.ToString();
        }
    }
}
