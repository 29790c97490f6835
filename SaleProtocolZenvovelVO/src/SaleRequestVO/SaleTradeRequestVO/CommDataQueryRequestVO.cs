/*
 * Market data query for a commodity. The fields and text output come from
 * TradeCommodityIDRequestVO, and this class adds the name commdata_query and a new
 * CommDataQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 商品行情查询请求
    /// </summary>
    public class CommDataQueryRequestVO : TradeCommodityIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new CommDataQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commdata_query.ToString();
        }
    }
}
