/*
 * Cancels a purchase identified by the fields of PurchaseIDRequestVO, and reads the reply into an
 * IssueDeletepurchaseResponseVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:撤销申购请求
    /// </summary>
    public class IssueDeletepurchaseRequestVO : PurchaseIDRequestVO
    {
        /// <summary>
        /// Each call returns a new empty response for the transport to fill.
        /// </summary>
        public override ResponseVO GetResponseVO()
        {
            return new IssueDeletepurchaseResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.deletepurchase.ToString();
        }
    }
}
