/*
 * Requests the firm fund summary query with no fields of its own, so only the header, U and SI are
 * sent. It pairs with FirmSumInfoResponseVO under firmsum_info.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:交易商资金汇总查询请求
    /// </summary>
    public class FirmSumInfoRequestVO : TradeUserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new FirmSumInfoResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.firmsum_info.ToString();
        }
    }
}
