/*
 * Delivery confirmation response with one SaleDeliverySureResultVO as RESULT. It sets protocolName
 * to delivery_sure.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 交收确认响应
    /// </summary>
    public class SaleDeliverySureResponseVO : ResultResponseVO<SaleDeliverySureResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_sure.ToString();
        }
    }
}
