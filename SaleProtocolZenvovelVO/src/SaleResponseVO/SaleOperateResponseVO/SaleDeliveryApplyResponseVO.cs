/*
 * Delivery application response with one SaleDeliveryApplyResultVO as RESULT. Only protocolName,
 * delivery_apply, is set here.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 交收申请响应
    /// </summary>
    public class SaleDeliveryApplyResponseVO : ResultResponseVO<SaleDeliveryApplyResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_apply.ToString();
        }
    }
}
