/*
 * Defines the reissue commodity query, carrying only the user ID and session number written by
 * UserRequestVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:再发行商品查询请求
    /// </summary>
    public class ReissueCommodityQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new ReissueCommodityQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            // The protocol text is the enum name reissue_commodity_query, taken unchanged.
            protocolName = EProtocolName.reissue_commodity_query.ToString();
        }
    }
}
