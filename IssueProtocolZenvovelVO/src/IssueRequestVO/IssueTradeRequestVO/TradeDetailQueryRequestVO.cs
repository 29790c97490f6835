namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using UtilCommon;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:成交查询请求
    /// </summary>
    public class TradeDetailQueryRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string LTI;           //上次成交号
        private string RECCNT;        //记录数

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<LTI>" + this.LTI + "</LTI>");
            buffer.Append("<RECCNT>" + this.RECCNT + "</RECCNT>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new TradeDetailQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trade_query.ToString();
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
        /// 上次成交号
        /// </summary>
        public long LastTradeID
        {
            get { return ConvertType.StrToLong(this.LTI); }
            set { this.LTI = value.ToString(); }
        }

        /// <summary>
        /// 记录数
        /// </summary>
        public long RecordCount
        {
            get { return ConvertType.StrToLong(this.RECCNT); }
            set { this.RECCNT = value.ToString(); }
        }
    }
}
