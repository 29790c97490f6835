/*
 * Defines the transfer-confirm request, which reuses TransferApplyIDRequestVO, so its only added
 * element is the transfer application number in TAI.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:过户确认请求
    /// </summary>
    public class IssueTransferSureRequestVO : TransferApplyIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // A new reply object is made per call.
            return new IssueTransferSureResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_sure.ToString();
        }
    }
}
