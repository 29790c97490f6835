/*
 * Builds the ratio-allocation confirmation request: ToString extends the UserRequestVO text with
 * the allocation number and quantity, and GetResponseVO names the matching reply type.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:比例配售确认请求
    /// </summary>
    public class IssueRatioassignSureRequestVO : UserRequestVO
    {
        private string AI;            //配售编号
        private string AQ;            //配售数量

        /// <summary>
        /// Appends after the base banner, user and session tags, so the order is banner, U, SI, AI,
        /// AQ; an unset field still gives an empty element such as &lt;AQ&gt;&lt;/AQ&gt;, because a
        /// null concatenates as an empty string.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<AI>" + this.AI + "</AI>");
            buffer.Append("<AQ>" + this.AQ + "</AQ>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueRatioassignSureResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_sure.ToString();
        }

        /// <summary>
        /// 配售编号
        /// </summary>
        public string AssignID
        {
            get { return this.AI; }
            set { this.AI = value; }
        }

        /// <summary>
        /// 配售数量
        /// </summary>
        public string AssignQty
        {
            // The quantity is kept as text and sent unchanged, so "100" is emitted as
            // <AQ>100</AQ>, with no numeric check here.
            get { return this.AQ; }
            set { this.AQ = value; }
        }
    }
}
