/*
 * Describes a stop-loss and take-profit setting for one holding, with the commodity, its display
 * name and the trade direction. A price of 0 leaves that limit unset, so a new instance sets
 * neither limit until a price is assigned.
 */
namespace ReactService.VO
{
    /// <summary>
    /// 设置止损止盈条件
    /// </summary>
    public class SetLossProfitConditionVO
    {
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

        /// <summary>
        /// Defaults to 0, outside the documented codes 1 and 2.
        /// </summary>
        private short buySellType;
        /// <summary>
        /// 买卖方向 1：买 2：卖
        /// </summary>
        public short BuySellType
        {
            get { return buySellType; }
            set { buySellType = value; }
        }

        private long holdingID;
        /// <summary>
        /// 持仓编号
        /// </summary>
        public long HoldingID
        {
            get { return holdingID; }
            set { holdingID = value; }
        }

        /// <summary>
        /// Because a double defaults to 0, an unset property already means no stop loss; for
        /// example, setting only StopProfitPrice to 105.5 leaves the stop loss off.
        /// </summary>
        private double stopLossPrice;
        /// <summary>
        /// 止损价格(0：不设)
        /// </summary>
        public double StopLossPrice
        {
            get { return stopLossPrice; }
            set { stopLossPrice = value; }
        }

        private double stopProfitPrice;
        /// <summary>
        /// 止盈价格(0：不设)
        /// </summary>
        public double StopProfitPrice
        {
            get { return stopProfitPrice; }
            set { stopProfitPrice = value; }
        }
    }
}
