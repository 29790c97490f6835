/*
 * Holds the fields of a condition order: the firm, trader and customer placing it, and the
 * commodity, side, price and quantity to trade. It also holds the commodity, comparison and price
 * that form the condition, plus a remaining validity time. Each of the 18 private fields is
 * exposed by exactly one property with a plain getter and setter, with no validation or defaults
 * beyond those of the field types.
 */
namespace SaleService.VO
{
    /// <summary>
    /// 条件单下单
    /// </summary>
    public class ConditionOrderConditionVO
    {
        /// <summary>
        /// String fields start as null and numeric fields as zero, because none has an initializer
        /// and the empty constructor sets nothing.
        /// </summary>
        private string FIRM_ID;          //交易商代码
        private string TRADER_ID;        //交易员代码
        private string CUSTOMER_ID;      //客户代码
        /// <summary>
        /// Side, order type, close mode, flags and condition fields are short codes, and this class
        /// never interprets their values.
        /// </summary>
        private short BUY_SELL;          //买卖方向
        private string COMMODITY_ID;     //下单商品
        private double PRICE;            //下单价格
        private long QTY;                //下单数量
        private short SETTLE_BASIS;      //订单类型
        private short CLOSEMODE;         //平仓方式
        private short TIMEFLAG;          //定时标识
        /// <summary>
        /// L_PRICE is a long while PRICE and CONPRICE are double, so the timed close price can hold
        /// whole numbers only.
        /// </summary>
        private long L_PRICE;            //定时平仓价格
        private short BILLTYPE;          //单据交易类型
        private short SO;                //下单参数高级标识
        private string CONCOMMODITYID;   //条件商品编码
        private short CONTYPE;           //条件商品
        private short CONOPERATOR;       //条件比较符
        private double CONPRICE;         //条件价格
        /// <summary>
        /// Kept as a string, with no parsing or format check here.
        /// </summary>
        private string CONEXPIRE;        //剩余有效时间

        /// <summary>
        /// Takes no parameters, so callers fill the object through the property setters after
        /// construction.
        /// </summary>
        public ConditionOrderConditionVO()
        {
        }

        /// <summary>
        /// 交易商编码 
        /// </summary>
        public string FirmID
        {
            set
            {
                FIRM_ID = value;
            }
            get
            {
                return FIRM_ID;
            }
        }

        /// <summary>
        /// 交易员编码 
        /// </summary>
        public string TraderID
        {
            set
            {
                TRADER_ID = value;
            }
            get
            {
                return TRADER_ID;
            }
        }

        /// <summary>
        /// 客户编码 
        /// </summary>
        public string CustomerID
        {
            set
            {
                CUSTOMER_ID = value;
            }
            get
            {
                return CUSTOMER_ID;
            }
        }

        //订单类型
        public short OrderType
        {
            // OrderType reads and writes SETTLE_BASIS, and no property carries that field's own
            // name.
            set
            {
                SETTLE_BASIS = value;
            }
            get
            {
                return SETTLE_BASIS;
            }
        }

        //平仓模式
        public short CloseMode
        {
            set
            {
                CLOSEMODE = value;
            }
            get
            {
                return CLOSEMODE;
            }
        }

        //定时标志
        public short AppointTimeFlag
        {
            set
            {
                TIMEFLAG = value;
            }
            get
            {
                return TIMEFLAG;
            }
        }

        //指定平仓价格
        public long AppointColsePrice
        {
            // AppointColsePrice is backed by the long L_PRICE, so a fractional price held in a
            // double needs an explicit cast before assignment.
            set
            {
                L_PRICE = value;
            }
            get
            {
                return L_PRICE;
            }
        }

        //单据交易类型
        public short BillTradeType
        {
            set
            {
                BILLTYPE = value;
            }
            get
            {
                return BILLTYPE;
            }
        }

        //下单高级标识
        public short SpecialOrderType
        {
            set
            {
                // SpecialOrderType is the only access to SO.
                SO = value;
            }
            get
            {
                return SO;
            }
        }

        /// <summary>
        /// 条件商品
        /// </summary>
        public string ConCommodityID
        {
            set
            {
                // ConCommodityID holds the commodity the condition is checked on, kept apart from
                // OrderConmmodityID, which holds the commodity being ordered.
                CONCOMMODITYID = value;
            }
            get
            {
                return CONCOMMODITYID;
            }
        }

        /// <summary>
        /// 商品编码
        /// </summary>
        public string OrderConmmodityID
        {
            set
            {
                // OrderConmmodityID is backed by COMMODITY_ID.
                COMMODITY_ID = value;
            }
            get
            {
                return COMMODITY_ID;
            }
        }

        /// <summary>
        /// 条件商品类型
        /// </summary>
        public short ConditionType
        {
            set
            {
                CONTYPE = value;
            }
            get
            {
                return CONTYPE;
            }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            set
            {
                BUY_SELL = value;
            }
            get
            {
                return BUY_SELL;
            }
        }

        /// <summary>
        /// 条件符
        /// </summary>
        public short ConditionOperator
        {
            set
            {
                // ConditionOperator stores CONOPERATOR as a short, and how each value compares is
                // not defined in this class.
                CONOPERATOR = value;
            }
            get
            {
                return CONOPERATOR;
            }
        }

        /// <summary>
        /// 条件价格
        /// </summary>
        public double ConditionPrice
        {
            set
            {
                CONPRICE = value;
            }
            get
            {
                return CONPRICE;
            }
        }

        /// <summary>
        /// 下单价格
        /// </summary>
        public double OrderPrice
        {
            set
            {
                // OrderPrice is backed by PRICE, and OrderQuantity below is backed by the long
                // QTY.
                PRICE = value;
            }
            get
            {
                return PRICE;
            }
        }

        /// <summary>
        /// 下单数量
        /// </summary>
        public long OrderQuantity
        {
            set
            {
                QTY = value;
            }
            get
            {
                return QTY;
            }
        }

        /// <summary>
        /// 剩余有效时间
        /// </summary>
        public string RemaindTime
        {
            set
            {
                // RemaindTime is backed by CONEXPIRE and returns exactly the string that was set.
                CONEXPIRE = value;
            }
            get
            {
                return CONEXPIRE;
            }
        }
    }

}
