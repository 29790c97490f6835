/*
 * Builds the number-selection submit request: ToString adds the delivery application number and
 * the chosen number after the UserRequestVO part, and GetResponseVO names IssueSubmitNumResponseVO
 * as the reply.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:提交选号请求
    /// </summary>
    public class IssueSubmitNumRequestVO : UserRequestVO
    {
        private string DAI;           //交收申请号
        private string N;             //选号

        /// <summary>
        /// Order on the wire is banner, U, SI, DAI, N; with DeliveryApplyID "D1" and SelectNo
        /// unset, the tail reads &lt;DAI&gt;D1&lt;/DAI&gt;&lt;N&gt;&lt;/N&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<DAI>" + this.DAI + "</DAI>");
            buffer.Append("<N>" + this.N + "</N>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueSubmitNumResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.submit_num.ToString();
        }

        /// <summary>
        /// 交收申请号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return this.DAI; }
            set { this.DAI = value; }
        }

        /// <summary>
        /// 选号
        /// </summary>
        public string SelectNo
        {
            // SelectNo is plain text and is not checked against any range here.
            get { return this.N; }
            set { this.N = value; }
        }
    }
}
