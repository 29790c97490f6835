namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:比例配售查询请求
    /// </summary>
    public class IssueRatioassignQueryRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueRatioassignQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.ratioassign_query.ToString();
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
    }
}
