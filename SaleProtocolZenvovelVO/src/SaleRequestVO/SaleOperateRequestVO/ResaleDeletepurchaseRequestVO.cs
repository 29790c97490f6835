/*
 * Cancels a resale purchase. The purchase number and session come from PurchaseIDRequestVO, and
 * this class only fixes the resale_deletepurchase command and the response type.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 二次发售撤销申购请求
    /// </summary>
    public class ResaleDeletepurchaseRequestVO : PurchaseIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new ResaleDeletepurchaseResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_deletepurchase.ToString();
        }
    }
}
