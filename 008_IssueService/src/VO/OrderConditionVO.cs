/*
 * Carries one order's typed fields: side, commodity, price, quantity and a text field for how long
 * placing it took. Unlike the string-backed condition classes, numbers keep their own types, so an
 * unset side, price or quantity reads as 0 and an unset commodity or TimeConsuming reads as an
 * empty string.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 委托条件
    /// </summary>
    public class OrderConditionVO
    {
        private short buySell;
        private string commodityID = string.Empty;
        private double price;
        private long quantity;
        private string TI = string.Empty;

        /// <summary>
        /// 买卖类型：1表示买，2表示卖
        /// </summary>
        public short BuySell
        {
            get { return buySell; }
            set { buySell = value; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        public double Price
        {
            get { return price; }
            set { price = value; }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public long Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        /// <summary>
        /// 下单耗时
        /// </summary>
        public string TimeConsuming
        {
            get { return TI; }
            set { TI = value; }
        }
    }
}
