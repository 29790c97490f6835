using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 成交查询请求
    /// </summary>
    public class TradeDetailQueryRequestVO : RequestVO
    {
        private string U; //用户ID
        private string LTI; //上次成交号
        private string RECCNT; //记录数
        private string SI; //会话号

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserID
        {
            get { return this.U; }
            set { this.U = value; }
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

        /// <summary>
        /// 会话号
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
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

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");
            sb.Append("<LTI>" + this.LTI + "</LTI>");
            sb.Append("<RECCNT>" + this.RECCNT + "</RECCNT>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
