/*
 * Queries selected numbers; its only extra parameter is the DAI field inherited from
 * DeliveryApplyIDRequestVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:已选号码查询请求
    /// </summary>
    public class IssueGetSelectnumRequestVO : DeliveryApplyIDRequestVO
    {
        /// <summary>
        /// The reply is read into an IssueGetSelectnumResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueGetSelectnumResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.getselectnum_query.ToString();
        }
    }
}
