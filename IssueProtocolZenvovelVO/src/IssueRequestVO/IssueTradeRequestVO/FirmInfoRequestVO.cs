/*
 * Requests the firm information query. It adds no fields, so its payload is only the inherited
 * header, U and SI tags. It pairs with FirmInfoResponseVO under the firm_info protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:交易商信息查询请求
    /// </summary>
    public class FirmInfoRequestVO : TradeUserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new FirmInfoResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.firm_info.ToString();
        }
    }
}
