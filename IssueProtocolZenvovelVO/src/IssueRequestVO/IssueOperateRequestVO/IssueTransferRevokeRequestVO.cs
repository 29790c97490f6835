/*
 * Defines the transfer-revoke request; its text is the UserRequestVO part followed by the TAI
 * element inherited from TransferApplyIDRequestVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:过户申请撤销请求
    /// </summary>
    public class IssueTransferRevokeRequestVO : TransferApplyIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            return new IssueTransferRevokeResponseVO();
        }

        protected override void SetProtocolName()
        {
            // Differs from IssueTransferSureRequestVO only in this name and the response type.
            protocolName = EProtocolName.transfer_revoke.ToString();
        }
    }
}
