/*
 * Defines the reissue trade query, whose text is only the UserRequestVO banner, U and SI, since it
 * declares no fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:再发行成交查询请求
    /// </summary>
    public class ReissueTradeQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // Returns a separate response per call.
            return new ReissueTradeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.reissue_trade_query.ToString();
        }
    }
}
