/*
 * Defines the transfer-application query, which carries no fields of its own beyond the user ID
 * and session number supplied by UserRequestVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:过户申请查询请求
    /// </summary>
    public class IssueTransferQueryRequestVO : UserRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // Each call hands back a separate response instance.
            return new IssueTransferQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_query.ToString();
        }
    }
}
