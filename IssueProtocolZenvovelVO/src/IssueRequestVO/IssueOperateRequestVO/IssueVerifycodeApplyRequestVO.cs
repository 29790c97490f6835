/*
 * Defines the verification-code application, whose fields and text come from
 * CommodityWarehouseRequestVO; only the protocol name and reply type are set here.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:申请验证码请求
    /// </summary>
    public class IssueVerifycodeApplyRequestVO : CommodityWarehouseRequestVO
    {
        public override ResponseVO GetResponseVO()
        {
            // Each call builds a new IssueVerifycodeApplyResponseVO.
            return new IssueVerifycodeApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.verifycode_apply.ToString();
        }
    }
}
