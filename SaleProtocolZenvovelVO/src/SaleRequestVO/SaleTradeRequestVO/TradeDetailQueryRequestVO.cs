/*
 * Builds the trade detail query request under the trade_query name and expects a
 * TradeDetailQueryResponseVO. After the header and U tag from UserRequestVO, it appends the last
 * trade number, the record count and the session number.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 成交查询请求
    /// </summary>
    public class TradeDetailQueryRequestVO : UserRequestVO
    {
        private string LTI; //上次成交号
        private string RECCNT; //记录数
        /// <summary>
        /// All three numeric values are held as strings and converted through long on each get and
        /// set.
        /// </summary>
        private string SI; //会话号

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

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trade_query.ToString();
        }

        public override string ToString()
        {
            // With LastTradeID 0, RecordCount 20 and SessionID 7, this appends
            // <LTI>0</LTI><RECCNT>20</RECCNT><SI>7</SI>. A field never set writes an empty tag,
            // because a null string concatenates to nothing.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<LTI>" + this.LTI + "</LTI>");
            sb.Append("<RECCNT>" + this.RECCNT + "</RECCNT>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
