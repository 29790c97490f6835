namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:再发行最大可申购数量查询请求
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string IPI;           //发行方案编号

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<IPI>" + this.IPI + "</IPI>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new ReissuePurchaseMaxqtyQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.reissue_purchase_maxqty_query.ToString();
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
        /// 发行方案编号
        /// </summary>
        public string IssuePlanID
        {
            get { return this.IPI; }
            set { this.IPI = value; }
        }
    }
}
