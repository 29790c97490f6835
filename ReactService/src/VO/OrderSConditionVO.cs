/*
 * Collects the inputs of a market-price closing order: direction, commodity, price, quantity,
 * order type, allowed point spread, close mode, holding and counterparty. Coded values are kept as
 * shorts, so a sell close has BuySell 2 and OrderType 2. CommodityName, IsFSJC and FSJCQuantity
 * serve only the user interface. Every member is a plain get/set property, and none of them checks
 * its value when set.
 */
namespace ReactService.VO
{
    /// <summary>
    /// 平仓(市价)下单条件
    /// </summary>
    public class OrderSConditionVO
    {
        /// <summary>
        /// Defaults to 0, which is neither of the two documented codes, so a caller has to set it
        /// before the condition is used.
        /// </summary>
        private short buySell;
        /// <summary>
        /// 买卖方向 1：买 2：卖
        /// </summary>
        public short BuySell
        {
            get { return buySell; }
            set { buySell = value; }
        }

        private string commodityID;
        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }

        private string commodityName;
        /// <summary>
        /// 商品名称(只用于显示)
        /// </summary>
        public string CommodityName
        {
            get { return commodityName; }
            set { commodityName = value; }
        }

        private double orderPrice;
        /// <summary>
        /// 委托价格
        /// </summary>
        public double OrderPrice
        {
            get { return orderPrice; }
            set { orderPrice = value; }
        }

        private long orderQuantity;
        /// <summary>
        /// 委托数量
        /// </summary>
        public long OrderQuantity
        {
            get { return orderQuantity; }
            set { orderQuantity = value; }
        }

        /// <summary>
        /// Also defaults to 0, outside the documented codes 1 and 2.
        /// </summary>
        private short orderType;
        /// <summary>
        /// 订单类型 1：开仓 2：平仓
        /// </summary>
        public short OrderType
        {
            get { return orderType; }
            set { orderType = value; }
        }

        private short dotDiff;
        /// <summary>
        /// 允许点差
        /// </summary>
        public short DotDiff
        {
            get { return dotDiff; }
            set { dotDiff = value; }
        }

        private short closeMode;
        /// <summary>
        /// 平仓方式 1：按总持仓 2：指定持仓
        /// </summary>
        public short CloseMode
        {
            get { return closeMode; }
            set { closeMode = value; }
        }

        /// <summary>
        /// Applies when CloseMode is 2, which names one holding; CloseMode 1 closes against the
        /// total position instead.
        /// </summary>
        private long holdingID;
        /// <summary>
        /// 持仓编号(指定持仓平仓时)
        /// </summary>
        public long HoldingID
        {
            get { return holdingID; }
            set { holdingID = value; }
        }

        /// <summary>
        /// Stays null until set, so there is no default counterparty.
        /// </summary>
        private string tradeTargerID;
        /// <summary>
        /// 对方ID
        /// </summary>
        public string TradeTargerID
        {
            get { return tradeTargerID; }
            set { tradeTargerID = value; }
        }

        /// <summary>
        /// Kept as a numeric flag like the other coded fields, not as a bool, so only 0 and 1 carry
        /// a documented meaning.
        /// </summary>
        private short isPartTrade;
        /// <summary>
        /// 是否允许部分成交 0：不允许 1：允许
        /// </summary>
        public short IsPartTrade
        {
            get { return isPartTrade; }
            set { isPartTrade = value; }
        }

        /// <summary>
        /// A plain bool that defaults to false, so reverse opening is off unless the interface sets
        /// it.
        /// </summary>
        private bool isFSJC;
        /// <summary>
        /// 是否反手建仓(只用于界面)
        /// </summary>
        public bool IsFSJC
        {
            get { return isFSJC; }
            set { isFSJC = value; }
        }

        private long fSJCQuantity;
        /// <summary>
        /// 反手建仓数量(只用于界面)
        /// </summary>
        public long FSJCQuantity
        {
            get { return fSJCQuantity; }
            set { fSJCQuantity = value; }
        }
    }
}
