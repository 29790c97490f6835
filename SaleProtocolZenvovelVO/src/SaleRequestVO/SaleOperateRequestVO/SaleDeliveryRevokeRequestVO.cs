/*
 * Revocation request for a delivery application whose identifier fields come from
 * DeliveryApplyIDRequestVO; it only fixes protocol name delivery_revoke and the response type
 * SaleDeliveryRevokeResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 交收申请撤销请求
    /// </summary>
    public class SaleDeliveryRevokeRequestVO : DeliveryApplyIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleDeliveryRevokeResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_revoke.ToString();
        }
    }
}
