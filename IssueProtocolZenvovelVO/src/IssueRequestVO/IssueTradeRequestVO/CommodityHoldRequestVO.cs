namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using UtilCommon;
    using CommunicateInterface.Zenvovel.VO.XmlVO;

    /// <summary>
    /// 类:按商品代码查询持仓的请求
    /// </summary>
    public abstract class CommodityHoldRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string COI;           //商品代码
        private string UT;            //更新时间

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<UT>" + this.UT + "</UT>");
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
        public long SessionID
        {
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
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
        /// 更新时间
        /// </summary>
        public string UpdateTime
        {
            get { return this.UT; }
            set { this.UT = value; }
        }
    }
}
