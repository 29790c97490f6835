/*
 * Builds the trust-application revoke request, which adds one element, the trust application
 * number in AI, after the UserRequestVO text.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:托管申请撤销请求
    /// </summary>
    public class IssueTrustapplyRevokeRequestVO : UserRequestVO
    {
        private string AI;            //托管申请号

        public override string ToString()
        {
            // After the SI element it appends <AI>A7</AI> for ApplyID "A7", or <AI></AI> if
            // ApplyID was never set.
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<AI>" + this.AI + "</AI>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            // A new reply object is made per call.
            return new IssueTrustapplyRevokeResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trustapply_revoke.ToString();
        }

        /// <summary>
        /// 托管申请号
        /// </summary>
        public string ApplyID
        {
            get { return this.AI; }
            set { this.AI = value; }
        }
    }
}
