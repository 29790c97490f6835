/*
 * Defines the commodity quote query; its fields and text come from TradeCommodityIDRequestVO, and
 * only the protocol name and reply type are fixed here.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:商品行情查询请求
    /// </summary>
    public class CommDataQueryRequestVO : TradeCommodityIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // New reply object per call.
            return new CommDataQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.commdata_query.ToString();
        }
    }
}
