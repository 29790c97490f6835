/*
 * Purchase trade query request with no fields beyond SessionRequestVO; its protocol name is
 * purchasetrade_query and each call returns a new SalePurchasetradeQueryResponseVO as the response
 * object.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 发行中签查询请求
    /// </summary>
    public class SalePurchasetradeQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new SalePurchasetradeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchasetrade_query.ToString();
        }
    }
}
