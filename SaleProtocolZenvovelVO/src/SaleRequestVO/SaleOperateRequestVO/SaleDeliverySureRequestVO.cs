/*
 * Delivery confirmation request built on DeliveryApplyIDRequestVO with no extra fields, sent as
 * delivery_sure and paired with a new SaleDeliverySureResponseVO on each GetResponseVO call.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 交收确认请求
    /// </summary>
    public class SaleDeliverySureRequestVO : DeliveryApplyIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleDeliverySureResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_sure.ToString();
        }
    }
}
