/*
 * Builds the condition-order query request. Unlike the issue-side requests it derives straight
 * from RequestVO, so it writes its own banner line and its own U and SI elements rather than
 * reusing UserRequestVO. The fifteen private strings hold the text that goes on the wire; the
 * public properties convert to numbers through ConvertType on read and through ToString on write,
 * so every value passes through its text form. GetResponseVO, IsSafeCommunicateUrl and
 * SetProtocolName follow the same pattern as the other requests.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using UtilCommon;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:条件单查询请求
    /// </summary>
    public class ConditionOrderQueryRequestVO : RequestVO
    {
        private string U;             //用户ID
        private string SI;            //会话号
        private string CUSTOMER_ID;   //客户代码
        private string BUY_SELL;      //买卖方向
        private string SE_F;          //订单类型
        private string ORDER_S;       //条件单状态
        private string CONTYPE;       //条件类型
        private string ORDER_NO;      //条件单号
        private string COMMODITY_ID;  //商品代码
        private string STARTNUM;      //起始行
        private string RECCNT;        //每页行数
        private string SORTFLD;       //排序字段
        private string ISDESC;        //是否降序
        private string UT;            //更新时间
        private string PAGENUM;       //当前页号

        /// <summary>
        /// Emits the banner and then all fifteen elements in a fixed order, whether or not they
        /// were set; a field left null concatenates as an empty string, so an unset ORDER_NO
        /// becomes &lt;ORDER_NO&gt;&lt;/ORDER_NO&gt;. The tag text is written out literally, so
        /// renaming a field or property does not change the element names.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder("");
            buffer.Append("##########" + protocolName + "##########\r\n");
            buffer.Append("<U>" + this.U + "</U>");
            buffer.Append("<SI>" + this.SI + "</SI>");
            buffer.Append("<CUSTOMER_ID>" + this.CUSTOMER_ID + "</CUSTOMER_ID>");
            buffer.Append("<BUY_SELL>" + this.BUY_SELL + "</BUY_SELL>");
            buffer.Append("<SE_F>" + this.SE_F + "</SE_F>");
            buffer.Append("<ORDER_S>" + this.ORDER_S + "</ORDER_S>");
            buffer.Append("<CONTYPE>" + this.CONTYPE + "</CONTYPE>");
            buffer.Append("<ORDER_NO>" + this.ORDER_NO + "</ORDER_NO>");
            buffer.Append("<COMMODITY_ID>" + this.COMMODITY_ID + "</COMMODITY_ID>");
            buffer.Append("<STARTNUM>" + this.STARTNUM + "</STARTNUM>");
            buffer.Append("<RECCNT>" + this.RECCNT + "</RECCNT>");
            buffer.Append("<SORTFLD>" + this.SORTFLD + "</SORTFLD>");
            buffer.Append("<ISDESC>" + this.ISDESC + "</ISDESC>");
            buffer.Append("<UT>" + this.UT + "</UT>");
            buffer.Append("<PAGENUM>" + this.PAGENUM + "</PAGENUM>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new ConditionOrderQueryResponseVO();
        }

        /// <summary>
        /// Fixed true, matching UserRequestVO, since this class does not inherit that override.
        /// </summary>
        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.condition_order_query.ToString();
        }

        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId
        {
            get { return this.U; }
            set { this.U = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public long SessionID
        {
            // Typed as long here, while UserRequestVO keeps the session number as a string;
            // setting 42 stores "42" and emits <SI>42</SI>.
            get { return ConvertType.StrToLong(this.SI); }
            set { this.SI = value.ToString(); }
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
            // The setter stores the number's text, so BuySell = 1 writes "1" to BUY_SELL; the
            // getter parses that text back with ConvertType.StrToShort, and the other short, int
            // and long properties work the same way.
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
            // OrderStatus stays text, unlike the neighbouring typed properties, so it is sent
            // exactly as assigned.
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
        /// 起始行
        /// </summary>
        public int StartNum
        {
            // StartNum, RecordCount and CurPageNumber travel as separate elements; with StartNum =
            // 21, RecordCount = 20 and CurPageNumber = 2 the text carries <STARTNUM>21</STARTNUM>,
            // <RECCNT>20</RECCNT> and <PAGENUM>2</PAGENUM>, and this class does not check that
            // they agree.
            get { return ConvertType.StrToInt(this.STARTNUM); }
            set { this.STARTNUM = value.ToString(); }
        }

        /// <summary>
        /// 每页行数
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
            // Stored as the short's text, so IsDesc = 1 emits <ISDESC>1</ISDESC>.
            get { return ConvertType.StrToShort(this.ISDESC); }
            set { this.ISDESC = value.ToString(); }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public long UpdateTime
        {
            // UpdateTime is a long here, whereas CommodityHoldRequestVO keeps its UT as a string;
            // both write the value as text inside <UT>.
            get { return ConvertType.StrToLong(this.UT); }
            set { this.UT = value.ToString(); }
        }

        /// <summary>
        /// 当前页号
        /// </summary>
        public int CurPageNumber
        {
            get { return ConvertType.StrToInt(this.PAGENUM); }
            set { this.PAGENUM = value.ToString(); }
        }
    }
}
