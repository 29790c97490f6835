/*
 * Defines the commodity information query on TradeCommodityIDRequestVO, sharing that base with
 * CommDataQueryRequestVO and differing only in protocol name and reply type.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:商品信息查询请求
    /// </summary>
    public class CommodityQueryRequestVO : TradeCommodityIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // Each call returns a new CommodityQueryResponseVO.
            return new CommodityQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commodity_query.ToString();
        }
    }
}
