/*
 * Queries issue commodities with only what UserRequestVO carries, and reads the reply into an
 * IssueCommodityQueryResponseVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:发行商品查询请求
    /// </summary>
    public class IssueCommodityQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new IssueCommodityQueryResponseVO();
        }

        /// <summary>
        /// Runs from the RequestVO constructor; the value becomes the REQ name attribute.
        /// </summary>
        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.issue_commodity_query.ToString();
        }
    }
}
