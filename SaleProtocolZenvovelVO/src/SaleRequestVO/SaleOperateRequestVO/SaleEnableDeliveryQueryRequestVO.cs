/*
 * Query request for positions open to delivery that adds nothing to SessionRequestVO; its protocol
 * name is enable_delivery_query and each call returns a new SaleEnableDeliveryQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 可交收持仓查询请求
    /// </summary>
    public class SaleEnableDeliveryQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleEnableDeliveryQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.enable_delivery_query.ToString();
        }
    }
}
