/*
 * Delivery revocation response with one SaleDeliveryRevokeResultVO as RESULT. Only protocolName,
 * delivery_revoke, is set here.
 */
using SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO;

namespace SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO
{
    /// <summary>
    /// 交收申请撤销响应
    /// </summary>
    public class SaleDeliveryRevokeResponseVO : ResultResponseVO<SaleDeliveryRevokeResultVO>
    {
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_revoke.ToString();
        }
    }
}
