/*
 * Holds a conditional order: who places it (firm, trader, customer), what is ordered (commodity,
 * side, price, quantity, order and close settings), and the triggering condition (commodity, type,
 * operator, price, expiry). Each typed property converts to and from a private string field
 * through ConvertType. ToString appends all nineteen fields after the user request text.
 * SetProtocolName supplies condition_order, and GetResponseVO returns a new
 * ConditionOrderResponseVO for the reply.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 条件下单请求
    /// </summary>
    public class ConditionOrderRequestVO : UserRequestVO
    {
        /// <summary>
        /// Every field is stored as text. ToString concatenates the fields directly, so what is
        /// sent is exactly what the setters stored.
        /// </summary>
        private string FIRM_ID; //交易商代码
        private string TRADER_ID; //交易员代码
        private string CUSTOMER_ID; //客户代码
        private string BUY_SELL; //买卖方向
        private string COMMODITY_ID; //下单商品
        private string PRICE; //下单价格
        private string QTY; //下单数量
        private string SETTLE_BASIS; //订单类型
        private string CLOSEMODE; //平仓方式
        private string TIMEFLAG; //定时标识
        private string L_PRICE; //定时平仓价格
        private string BILLTYPE; //单据交易类型
        private string SO; //特殊订单类型
        private string CONCOMMODITYID; //条件商品
        private string CONTYPE; //条件类型
        private string CONOPERATOR; //条件运算符
        private string CONPRICE; //条件价格
        private string CONEXPIRE; //条件有效期
        private string SI; //会话号

        /// <summary>
        /// 交易商代码
        /// </summary>
        public string FirmID
        {
            get { return this.FIRM_ID; }
            set { this.FIRM_ID = value; }
        }

        /// <summary>
        /// 交易员代码
        /// </summary>
        public string TraderID
        {
            get { return this.TRADER_ID; }
            set { this.TRADER_ID = value; }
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
            // The short value is stored as its decimal text, so 2 becomes "2". Reading parses it
            // back through ConvertType.StrToShort.
            get { return ConvertType.StrToShort(this.BUY_SELL); }
            set { this.BUY_SELL = value.ToString(); }
        }

        /// <summary>
        /// 下单商品
        /// </summary>
        public string OrderConmmodityID
        {
            // This property is named OrderConmmodityID, but it maps to the COMMODITY_ID element.
            get { return this.COMMODITY_ID; }
            set { this.COMMODITY_ID = value; }
        }

        /// <summary>
        /// 下单价格
        /// </summary>
        public double OrderPrice
        {
            // The double goes through double.ToString(). Under a culture that uses a dot as
            // decimal separator, 12.5 is stored and sent as "12.5".
            get { return ConvertType.StrToDouble(this.PRICE); }
            set { this.PRICE = value.ToString(); }
        }

        /// <summary>
        /// 下单数量
        /// </summary>
        public long OrderQuantity
        {
            // OrderQuantity is a long held as text, so 300 is sent as <QTY>300</QTY>.
            get { return ConvertType.StrToLong(this.QTY); }
            set { this.QTY = value.ToString(); }
        }

        /// <summary>
        /// 订单类型
        /// </summary>
        public short OrderType
        {
            get { return ConvertType.StrToShort(this.SETTLE_BASIS); }
            set { this.SETTLE_BASIS = value.ToString(); }
        }

        /// <summary>
        /// 平仓方式
        /// </summary>
        public short CloseMode
        {
            get { return ConvertType.StrToShort(this.CLOSEMODE); }
            set { this.CLOSEMODE = value.ToString(); }
        }

        /// <summary>
        /// 定时标识
        /// </summary>
        public short AppointTimeFlag
        {
            get { return ConvertType.StrToShort(this.TIMEFLAG); }
            set { this.TIMEFLAG = value.ToString(); }
        }

        /// <summary>
        /// 定时平仓价格
        /// </summary>
        public double AppointColsePrice
        {
            // The timed close price uses the same double-to-text path as OrderPrice, stored in
            // L_PRICE.
            get { return ConvertType.StrToDouble(this.L_PRICE); }
            set { this.L_PRICE = value.ToString(); }
        }

        /// <summary>
        /// 单据交易类型
        /// </summary>
        public short BillTradeType
        {
            get { return ConvertType.StrToShort(this.BILLTYPE); }
            set { this.BILLTYPE = value.ToString(); }
        }

        /// <summary>
        /// 特殊订单类型
        /// </summary>
        public short SpecialOrderType
        {
            get { return ConvertType.StrToShort(this.SO); }
            set { this.SO = value.ToString(); }
        }

        /// <summary>
        /// 条件商品
        /// </summary>
        public string ConCommodityID
        {
            get { return this.CONCOMMODITYID; }
            set { this.CONCOMMODITYID = value; }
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
        /// 条件运算符
        /// </summary>
        public short ConditionOperator
        {
            // The condition operator is a short code stored as text. Together with CONTYPE and
            // CONPRICE it describes the trigger for CONCOMMODITYID.
            get { return ConvertType.StrToShort(this.CONOPERATOR); }
            set { this.CONOPERATOR = value.ToString(); }
        }

        /// <summary>
        /// 条件价格
        /// </summary>
        public double ConditionPrice
        {
            get { return ConvertType.StrToDouble(this.CONPRICE); }
            set { this.CONPRICE = value.ToString(); }
        }

        /// <summary>
        /// 条件有效期
        /// </summary>
        public string RemaindTime
        {
            // The expiry is a plain string, passed through without conversion, unlike the numeric
            // condition fields.
            get { return this.CONEXPIRE; }
            set { this.CONEXPIRE = value; }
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
            return new ConditionOrderResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.condition_order.ToString();
        }

        public override string ToString()
        {
            // The user request text comes first. The nineteen elements then follow in declaration
            // order, ending with SI.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<FIRM_ID>" + this.FIRM_ID + "</FIRM_ID>");
            sb.Append("<TRADER_ID>" + this.TRADER_ID + "</TRADER_ID>");
            sb.Append("<CUSTOMER_ID>" + this.CUSTOMER_ID + "</CUSTOMER_ID>");
            sb.Append("<BUY_SELL>" + this.BUY_SELL + "</BUY_SELL>");
            sb.Append("<COMMODITY_ID>" + this.COMMODITY_ID + "</COMMODITY_ID>");
            sb.Append("<PRICE>" + this.PRICE + "</PRICE>");
            sb.Append("<QTY>" + this.QTY + "</QTY>");
            sb.Append("<SETTLE_BASIS>" + this.SETTLE_BASIS + "</SETTLE_BASIS>");
            sb.Append("<CLOSEMODE>" + this.CLOSEMODE + "</CLOSEMODE>");
            sb.Append("<TIMEFLAG>" + this.TIMEFLAG + "</TIMEFLAG>");
            sb.Append("<L_PRICE>" + this.L_PRICE + "</L_PRICE>");
            sb.Append("<BILLTYPE>" + this.BILLTYPE + "</BILLTYPE>");
            sb.Append("<SO>" + this.SO + "</SO>");
            sb.Append("<CONCOMMODITYID>" + this.CONCOMMODITYID + "</CONCOMMODITYID>");
            sb.Append("<CONTYPE>" + this.CONTYPE + "</CONTYPE>");
            sb.Append("<CONOPERATOR>" + this.CONOPERATOR + "</CONOPERATOR>");
            sb.Append("<CONPRICE>" + this.CONPRICE + "</CONPRICE>");
            sb.Append("<CONEXPIRE>" + this.CONEXPIRE + "</CONEXPIRE>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
