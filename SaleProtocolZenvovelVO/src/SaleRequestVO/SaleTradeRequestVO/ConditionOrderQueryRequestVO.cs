/*
 * Holds the filters, paging and sort settings for a conditional-order query and renders them as
 * XML-style elements. Unlike the UserRequestVO subclasses, it derives straight from RequestVO and
 * keeps the user ID itself. Numeric properties convert between their typed value and a stored
 * string through ConvertType. ToString builds its text from scratch, opening with a banner line
 * that holds the protocol name. GetResponseVO supplies a new ConditionOrderQueryResponseVO, and
 * IsSafeCommunicateUrl is overridden to return true.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 条件单查询请求
    /// </summary>
    public class ConditionOrderQueryRequestVO : RequestVO
    {
        /// <summary>
        /// Every value is kept as a string, whatever type its property exposes, so ToString can
        /// emit the fields without converting them. A field that was never set stays null and is
        /// written as an empty element.
        /// </summary>
        private string U; //用户ID
        private string CUSTOMER_ID; //客户代码
        private string BUY_SELL; //买卖方向
        private string SE_F; //订单类型
        private string ORDER_S; //条件单状态
        private string CONTYPE; //条件类型
        private string ORDER_NO; //条件单号
        private string COMMODITY_ID; //商品代码
        private string STARTNUM; //起始记录
        private string RECCNT; //记录数
        private string SORTFLD; //排序字段
        private string ISDESC; //是否降序
        private string UT; //更新时间
        private string PAGENUM; //当前页
        private string SI; //会话号

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId
        {
            get { return this.U; }
            set { this.U = value; }
        }

        /// <summary>
        /// 客户代码
        /// </summary>
        public string CustomerID
        {
            get { return this.CUSTOMER_ID; }
            set { this.CUSTOMER_ID = value; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            // BuySell, OrderType, ConditionType and IsDesc are shorts on the outside. Setting
            // BuySell to 1 stores "1", and reading it parses "1" back to 1.
            get { return ConvertType.StrToShort(this.BUY_SELL); }
            set { this.BUY_SELL = value.ToString(); }
        }

        /// <summary>
        /// 订单类型
        /// </summary>
        public short OrderType
        {
            get { return ConvertType.StrToShort(this.SE_F); }
            set { this.SE_F = value.ToString(); }
        }

        /// <summary>
        /// 条件单状态
        /// </summary>
        public string OrderStatus
        {
            get { return this.ORDER_S; }
            set { this.ORDER_S = value; }
        }

        /// <summary>
        /// 条件类型
        /// </summary>
        public short ConditionType
        {
            get { return ConvertType.StrToShort(this.CONTYPE); }
            set { this.CONTYPE = value.ToString(); }
        }

        /// <summary>
        /// 条件单号
        /// </summary>
        public long OrderNO
        {
            get { return ConvertType.StrToLong(this.ORDER_NO); }
            set { this.ORDER_NO = value.ToString(); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COMMODITY_ID; }
            set { this.COMMODITY_ID = value; }
        }

        /// <summary>
        /// 起始记录
        /// </summary>
        public int StartNum
        {
            // StartNum, RecordCount and CurPageNumber carry the paging window as ints stored in
            // text form. For example, StartNum 21 with RecordCount 20 are sent as
            // <STARTNUM>21</STARTNUM><RECCNT>20</RECCNT>.
            get { return ConvertType.StrToInt(this.STARTNUM); }
            set { this.STARTNUM = value.ToString(); }
        }

        /// <summary>
        /// 记录数
        /// </summary>
        public int RecordCount
        {
            get { return ConvertType.StrToInt(this.RECCNT); }
            set { this.RECCNT = value.ToString(); }
        }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortField
        {
            get { return this.SORTFLD; }
            set { this.SORTFLD = value; }
        }

        /// <summary>
        /// 是否降序
        /// </summary>
        public short IsDesc
        {
            get { return ConvertType.StrToShort(this.ISDESC); }
            set { this.ISDESC = value.ToString(); }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public long UpdateTime
        {
            // Here the update time is a long stored as text, whereas CommodityHoldRequestVO and
            // OrderQueryRequestVO keep theirs as a raw string.
            get { return ConvertType.StrToLong(this.UT); }
            set { this.UT = value.ToString(); }
        }

        /// <summary>
        /// 当前页
        /// </summary>
        public int CurPageNumber
        {
            get { return ConvertType.StrToInt(this.PAGENUM); }
            set { this.PAGENUM = value.ToString(); }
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
            return new ConditionOrderQueryResponseVO();
        }

        /// <summary>
        /// Overridden to return true for every instance of this request.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            // The value set here also appears in the banner line that ToString writes.
            protocolName = EProtocolName.condition_order_query.ToString();
        }

        public override string ToString()
        {
            // There is no base.ToString() call, so the user element comes from this class's own U
            // field.
            StringBuilder sb = new StringBuilder();
            // When protocolName is condition_order_query, this writes
            // ##########condition_order_query########## followed by CR LF. The fifteen elements
            // then follow on one line.
            sb.Append("##########" + protocolName + "##########\r\n");
            sb.Append("<U>" + this.U + "</U>");
            sb.Append("<CUSTOMER_ID>" + this.CUSTOMER_ID + "</CUSTOMER_ID>");
            sb.Append("<BUY_SELL>" + this.BUY_SELL + "</BUY_SELL>");
            sb.Append("<SE_F>" + this.SE_F + "</SE_F>");
            sb.Append("<ORDER_S>" + this.ORDER_S + "</ORDER_S>");
            sb.Append("<CONTYPE>" + this.CONTYPE + "</CONTYPE>");
            sb.Append("<ORDER_NO>" + this.ORDER_NO + "</ORDER_NO>");
            sb.Append("<COMMODITY_ID>" + this.COMMODITY_ID + "</COMMODITY_ID>");
            sb.Append("<STARTNUM>" + this.STARTNUM + "</STARTNUM>");
            sb.Append("<RECCNT>" + this.RECCNT + "</RECCNT>");
            sb.Append("<SORTFLD>" + this.SORTFLD + "</SORTFLD>");
            sb.Append("<ISDESC>" + this.ISDESC + "</ISDESC>");
            sb.Append("<UT>" + this.UT + "</UT>");
            sb.Append("<PAGENUM>" + this.PAGENUM + "</PAGENUM>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
