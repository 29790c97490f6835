/*
 * Delivery application query request with no fields beyond SessionRequestVO; it sets protocol name
 * delivery_query and returns a new SaleDeliveryQueryResponseVO as its response object.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 交收申请查询请求
    /// </summary>
    public class SaleDeliveryQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleDeliveryQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_query.ToString();
        }
    }
}
