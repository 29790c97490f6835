namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:过户资金查询请求
    /// </summary>
    public class IssueTransferFundApplyRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string COI;           //商品代码
        private string TQ;            //过户数量

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<TQ>" + this.TQ + "</TQ>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueTransferFundApplyResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_fund_apply.ToString();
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
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 过户数量
        /// </summary>
        public string TransferQty
        {
            get { return this.TQ; }
            set { this.TQ = value; }
        }
    }
}
