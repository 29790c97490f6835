/*
 * Builds the trade detail query. After U and SI it appends LTI and RECCNT, both kept as text and
 * exposed as longs through ConvertType. It pairs with TradeDetailQueryResponseVO under
 * trade_query.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using UtilCommon;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:成交查询请求
    /// </summary>
    public class TradeDetailQueryRequestVO : TradeUserRequestVO
    {
        private string LTI;           //上次成交号
        private string RECCNT;        //记录数

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<LTI>" + this.LTI + "</LTI>");
            buffer.Append("<RECCNT>" + this.RECCNT + "</RECCNT>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new TradeDetailQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trade_query.ToString();
        }

        /// <summary>
        /// 上次成交号
        /// </summary>
        public long LastTradeID
        {
            // Setting 0 stores "0", which is still sent as text rather than an empty element. Only
            // an unset field prints empty.
            get { return ConvertType.StrToLong(this.LTI); }
            set { this.LTI = value.ToString(); }
        }

        /// <summary>
        /// 记录数
        /// </summary>
        public long RecordCount
        {
            // RecordCount round-trips the same way: 50 becomes "50" and parses back to 50.
            get { return ConvertType.StrToLong(this.RECCNT); }
            set { this.RECCNT = value.ToString(); }
        }
    }
}
