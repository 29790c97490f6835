/*
 * Carries every input of a conditional order: who places it (firm, trader, customer), what to
 * trade (direction, commodity, price, quantity, order type, close mode, timing and bill trade
 * type), and the trigger (condition commodity, condition type, comparison operator, condition
 * price and remaining validity). The private fields keep upper-case names, and the public
 * properties use other names that often do not match them, so map each property by its getter and
 * not by its name. String fields start as empty strings and numeric fields at zero.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 条件单下单条件
    /// </summary>
    public class ConditionOrderConditionVO
    {
        /// <summary>
        /// FIRM_ID, TRADER_ID and CUSTOMER_ID back FirmID, TraderID and CustomerID, and stay empty
        /// strings until a caller fills them.
        /// </summary>
        private string FIRM_ID = string.Empty;
        private string TRADER_ID = string.Empty;
        private string CUSTOMER_ID = string.Empty;
        /// <summary>
        /// Direction, order type, close mode, time flag, bill trade type, condition type and
        /// condition operator are all raw short codes; their valid values are not defined in this
        /// class.
        /// </summary>
        private short BUY_SELL;
        /// <summary>
        /// COMMODITY_ID backs OrderConmmodityID, the commodity being ordered, which is kept apart
        /// from CONCOMMODITYID, the commodity whose price the condition watches.
        /// </summary>
        private string COMMODITY_ID = string.Empty;
        /// <summary>
        /// PRICE is a double and QTY a long, backing OrderPrice and OrderQuantity; no sign or range
        /// is checked on either.
        /// </summary>
        private double PRICE;
        private long QTY;
        /// <summary>
        /// SETTLE_BASIS backs the property OrderType, so a value set through OrderType lands in
        /// this field.
        /// </summary>
        private short SETTLE_BASIS;
        private short CLOSEMODE;
        /// <summary>
        /// TIMEFLAG backs AppointTimeFlag, and the next field backs AppointColsePrice.
        /// </summary>
        private short TIMEFLAG;
        /// <summary>
        /// This timed closing price is a long, while the order price and the condition price are
        /// doubles, so any conversion between them happens outside this class.
        /// </summary>
        private long L_PRICE;
        private short BILLTYPE;
        /// <summary>
        /// Backs SpecialOrderType.
        /// </summary>
        private short SO;
        private string CONCOMMODITYID = string.Empty;
        private short CONTYPE;
        private short CONOPERATOR;
        /// <summary>
        /// CONPRICE backs ConditionPrice, the value that ConditionOperator compares against.
        /// </summary>
        private double CONPRICE;
        /// <summary>
        /// Backs RemaindTime; the remaining validity is held as text, not as a number or a time
        /// type.
        /// </summary>
        private string CONEXPIRE = string.Empty;

        /// <summary>
        /// 交易商代码
        /// </summary>
        public string FirmID
        {
            get { return FIRM_ID; }
            set { FIRM_ID = value; }
        }

        /// <summary>
        /// 交易员代码
        /// </summary>
        public string TraderID
        {
            get { return TRADER_ID; }
            set { TRADER_ID = value; }
        }

        /// <summary>
        /// 客户代码
        /// </summary>
        public string CustomerID
        {
            get { return CUSTOMER_ID; }
            set { CUSTOMER_ID = value; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get { return BUY_SELL; }
            set { BUY_SELL = value; }
        }

        /// <summary>
        /// 下单商品
        /// </summary>
        public string OrderConmmodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }

        /// <summary>
        /// 下单价格
        /// </summary>
        public double OrderPrice
        {
            get { return PRICE; }
            set { PRICE = value; }
        }

        /// <summary>
        /// 下单数量
        /// </summary>
        public long OrderQuantity
        {
            get { return QTY; }
            set { QTY = value; }
        }

        /// <summary>
        /// 订单类型
        /// </summary>
        public short OrderType
        {
            get { return SETTLE_BASIS; }
            set { SETTLE_BASIS = value; }
        }

        /// <summary>
        /// 平仓方式
        /// </summary>
        public short CloseMode
        {
            get { return CLOSEMODE; }
            set { CLOSEMODE = value; }
        }

        /// <summary>
        /// 定时标识
        /// </summary>
        public short AppointTimeFlag
        {
            get { return TIMEFLAG; }
            set { TIMEFLAG = value; }
        }

        /// <summary>
        /// 定时平仓价格
        /// </summary>
        public long AppointColsePrice
        {
            get { return L_PRICE; }
            set { L_PRICE = value; }
        }

        /// <summary>
        /// 单据交易类型
        /// </summary>
        public short BillTradeType
        {
            get { return BILLTYPE; }
            set { BILLTYPE = value; }
        }

        /// <summary>
        /// 下单参数高级标识
        /// </summary>
        public short SpecialOrderType
        {
            get { return SO; }
            set { SO = value; }
        }

        /// <summary>
        /// 条件商品编码
        /// </summary>
        public string ConCommodityID
        {
            get { return CONCOMMODITYID; }
            set { CONCOMMODITYID = value; }
        }

        /// <summary>
        /// 条件类型
        /// </summary>
        public short ConditionType
        {
            get { return CONTYPE; }
            set { CONTYPE = value; }
        }

        /// <summary>
        /// 条件比较符
        /// </summary>
        public short ConditionOperator
        {
            get { return CONOPERATOR; }
            set { CONOPERATOR = value; }
        }

        /// <summary>
        /// 条件价格
        /// </summary>
        public double ConditionPrice
        {
            get { return CONPRICE; }
            set { CONPRICE = value; }
        }

        /// <summary>
        /// 剩余有效时间
        /// </summary>
        public string RemaindTime
        {
            get { return CONEXPIRE; }
            set { CONEXPIRE = value; }
        }
    }
}
