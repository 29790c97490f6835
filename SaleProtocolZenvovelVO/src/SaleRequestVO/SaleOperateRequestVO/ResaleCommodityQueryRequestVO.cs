/*
 * Resale commodity query request with no fields of its own. It takes its contents from
 * SessionRequestVO and only fixes the resale_commodity_query command and the response type it
 * expects.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 二次发售商品查询请求
    /// </summary>
    public class ResaleCommodityQueryRequestVO : SessionRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new ResaleCommodityQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.resale_commodity_query.ToString();
        }
    }
}
