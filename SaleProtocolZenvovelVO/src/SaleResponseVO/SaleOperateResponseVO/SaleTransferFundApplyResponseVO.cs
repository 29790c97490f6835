/*
 * Transfer funds response with one SaleTransferFundApplyResultVO as RESULT. It sets protocolName
 * to transfer_fund_apply.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 过户资金查询响应
    /// </summary>
    public class SaleTransferFundApplyResponseVO : ResultResponseVO<SaleTransferFundApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_fund_apply.ToString();
        }
    }
}
