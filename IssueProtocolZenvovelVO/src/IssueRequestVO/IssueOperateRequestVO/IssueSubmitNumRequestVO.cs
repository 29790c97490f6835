namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:提交选号请求
    /// </summary>
    public class IssueSubmitNumRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string DAI;           //交收申请号
        private string N;             //选号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<DAI>" + this.DAI + "</DAI>");
            buffer.Append("<N>" + this.N + "</N>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueSubmitNumResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.submit_num.ToString();
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return this.U; }
            set { this.U = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return this.SI; }
            set { this.SI = value; }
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
            get { return this.N; }
            set { this.N = value; }
        }
    }
}
