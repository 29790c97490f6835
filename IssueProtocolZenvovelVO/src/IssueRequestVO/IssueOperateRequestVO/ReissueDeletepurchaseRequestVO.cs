/*
 * Defines the reissue subscription-cancel request, which inherits the PI element from
 * PurchaseIDRequestVO and sets only the protocol name and reply type.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:撤销再发行申购请求
    /// </summary>
    public class ReissueDeletepurchaseRequestVO : PurchaseIDRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // A fresh reply object is returned on each call.
            return new ReissueDeletepurchaseResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.reissue_deletepurchase.ToString();
        }
    }
}
