/*
 * Request sent under protocol name deletepurchase that takes all its fields and serialisation from
 * PurchaseIDRequestVO, adding only the pairing with a new SaleDeletepurchaseResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 撤销申购请求
    /// </summary>
    public class SaleDeletepurchaseRequestVO : PurchaseIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SaleDeletepurchaseResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.deletepurchase.ToString();
        }
    }
}
