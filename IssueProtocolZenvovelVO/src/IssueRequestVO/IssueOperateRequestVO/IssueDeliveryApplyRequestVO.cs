/*
 * Submits a delivery application: the shared delivery fields plus a verification code, answered by
 * an IssueDeliveryApplyResponseVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:交收申请请求
    /// </summary>
    public class IssueDeliveryApplyRequestVO : DeliveryRequestVO
    {
        /// <summary>
        /// Declared on the subclass, so HttpCommunicate sends the V element after
        /// DeliveryRequestVO's tags; a null code goes out as an empty V element.
        /// </summary>
        private string V;             //验证码

        public override string ToString()
        {
            return base.ToString() + "<V>" + this.V + "</V>";
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueDeliveryApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.delivery_apply.ToString();
        }

        /// <summary>
        /// 验证码
        /// </summary>
        public string VerifyCode
        {
            get { return this.V; }
            set { this.V = value; }
        }
    }
}
