/*
 * Purchase order query request with no fields beyond SessionRequestVO; its protocol name is
 * purchaseorder_query and each call returns a new SalePurchaseorderQueryResponseVO as the response
 * object.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 发行申购查询请求
    /// </summary>
    public class SalePurchaseorderQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SalePurchaseorderQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchaseorder_query.ToString();
        }
    }
}
