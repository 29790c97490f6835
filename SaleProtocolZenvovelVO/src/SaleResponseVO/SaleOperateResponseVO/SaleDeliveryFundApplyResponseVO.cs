/*
 * Delivery funds response with one SaleDeliveryFundApplyResultVO as RESULT. It sets protocolName
 * to delivery_fund_apply.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 交收资金查询响应
    /// </summary>
    public class SaleDeliveryFundApplyResponseVO : ResultResponseVO<SaleDeliveryFundApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_fund_apply.ToString();
        }
    }
}
