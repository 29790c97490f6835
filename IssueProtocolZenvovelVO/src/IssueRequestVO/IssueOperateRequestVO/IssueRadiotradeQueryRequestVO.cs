/*
 * Queries ratio placement trades, sending only what UserRequestVO carries.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:比例配售成交查询请求
    /// </summary>
    public class IssueRadiotradeQueryRequestVO : UserRequestVO
    {
        /// <summary>
        /// The reply is read into an IssueRadiotradeQueryResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueRadiotradeQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.radiotrade_query.ToString();
        }
    }
}
