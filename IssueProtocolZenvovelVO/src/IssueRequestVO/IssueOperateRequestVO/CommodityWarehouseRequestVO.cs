namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;

    /// <summary>
    /// 类:带商品代码和仓库代码的请求
    /// </summary>
    public abstract class CommodityWarehouseRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string COI;           //商品代码
        private string WI;            //仓库代码

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<WI>" + this.WI + "</WI>");
            return buffer.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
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
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
            set { this.WI = value; }
        }
    }
}
