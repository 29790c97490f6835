namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:比例配售确认请求
    /// </summary>
    public class IssueRatioassignSureRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string AI;            //配售编号
        private string AQ;            //配售数量

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<AI>" + this.AI + "</AI>");
            buffer.Append("<AQ>" + this.AQ + "</AQ>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueRatioassignSureResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_sure.ToString();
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
            get { return this.AQ; }
            set { this.AQ = value; }
        }
    }
}
