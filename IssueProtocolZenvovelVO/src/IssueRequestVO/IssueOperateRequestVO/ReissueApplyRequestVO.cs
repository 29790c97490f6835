/*
 * Builds the reissue subscription request: ToString appends the issue plan number and applied
 * quantity after the UserRequestVO part, and GetResponseVO returns ReissueApplyResponseVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:再发行申购请求
    /// </summary>
    public class ReissueApplyRequestVO : UserRequestVO
    {
        private string IPI;           //发行方案编号
        private string AQ;            //申购数量

        public override string ToString()
        {
            // Order is banner, U, SI, IPI, AQ; IssuePlanID "P3" and ApplyQty "200" end the text
            // with <IPI>P3</IPI><AQ>200</AQ>.
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<IPI>" + this.IPI + "</IPI>");
            buffer.Append("<AQ>" + this.AQ + "</AQ>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new ReissueApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.reissue_apply.ToString();
        }

        /// <summary>
        /// 发行方案编号
        /// </summary>
        public string IssuePlanID
        {
            get { return this.IPI; }
            set { this.IPI = value; }
        }

        /// <summary>
        /// 申购数量
        /// </summary>
        public string ApplyQty
        {
            // ApplyQty is text and is sent without any numeric check.
            get { return this.AQ; }
            set { this.AQ = value; }
        }
    }
}
