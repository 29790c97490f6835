/*
 * Queries holdings that can be transferred, sending only what UserRequestVO carries.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:可过户持仓查询请求
    /// </summary>
    public class IssueEnableTransferQueryRequestVO : UserRequestVO
    {
        /// <summary>
        /// The reply is read into an IssueEnableTransferQueryResponseVO.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueEnableTransferQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.enable_transfer_query.ToString();
        }
    }
}
