namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:托管申请请求
    /// </summary>
    public class IssueTrustApplyRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string TPI;           //托管方案编号
        private string BI;            //仓单号
        private string WI;            //仓库代码
        private string AQ;            //申请数量

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<TPI>" + this.TPI + "</TPI>");
            buffer.Append("<BI>" + this.BI + "</BI>");
            buffer.Append("<WI>" + this.WI + "</WI>");
            buffer.Append("<AQ>" + this.AQ + "</AQ>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueTrustApplyResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trust_apply.ToString();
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
        /// 托管方案编号
        /// </summary>
        public string TrustPlanID
        {
            get { return this.TPI; }
            set { this.TPI = value; }
        }

        /// <summary>
        /// 仓单号
        /// </summary>
        public string BillID
        {
            get { return this.BI; }
            set { this.BI = value; }
        }

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
            set { this.WI = value; }
        }

        /// <summary>
        /// 申请数量
        /// </summary>
        public string ApplyQty
        {
            get { return this.AQ; }
            set { this.AQ = value; }
        }
    }
}
