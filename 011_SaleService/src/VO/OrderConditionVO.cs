/*
 * Holds the fields of an order condition, mostly as plain get/set pairs with starting values:
 * BuySell 1, empty strings, zero price and quantity, and a null TI. OrderType alone is kept as a
 * string and converted on each access.
 */
using UtilCommon;

namespace SaleService.VO
{
    public class OrderConditionVO
    {
        private string TI;
        /// <summary>
        /// Defaults to 1. The setter accepts any short, so nothing here limits it to the values the
        /// comment lists.
        /// </summary>
        private short buySell = 1;
        private string orderType = string.Empty;
        private string commodityID = string.Empty;
        private string pendingNO = string.Empty;
        /// <summary>
        /// Price and quantity start at zero, and nothing here rejects zero or negative values.
        /// </summary>
        private double price = 0.0;
        private long quantity = 0;

        public OrderConditionVO()
        {


        }

        /// <summary>
        /// 买卖类型：1表示买，2表示卖
        /// </summary>
        public short BuySell
        {
            get
            {
                return this.buySell;
            }
            set
            {
                this.buySell = value;
            }
        }


        /// <summary>
        /// 委托单类型
        /// 1：表示限价
        /// 2：表示市价
        /// 4：表示竞价
        /// </summary>
        public short OrderType
        {
            get
            {
                // The value round-trips through a string: setting 2 stores "2", and every read
                // turns it back into a short with ConvertType.StrToShort. The backing field starts
                // as an empty string, not a number.
                return ConvertType.StrToShort(this.orderType);
            }
            set
            {
                this.orderType = value.ToString();
            }
        }


        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get
            {
                return this.commodityID;
            }
            set
            {
                this.commodityID = value;
            }
        }


        /// <summary>
        /// 客户合同号
        /// </summary>
        public string PendingNO
        {
            get
            {
                return this.pendingNO;
            }
            set
            {
                this.pendingNO = value;
            }
        }
        /// <summary>
        /// 委托价格
        /// </summary>
        public double Price
        {
            get
            {
                return this.price;
            }
            set
            {
                this.price = value;
            }
        }


        /// <summary>
        /// 委托数量
        /// </summary>
        public long Quantity
        {
            get
            {
                return this.quantity;
            }
            set
            {
                this.quantity = value;
            }
        }

        /// <summary>
        /// Backed by TI, which has no initializer and so is null until set.
        /// </summary>
        public string TimeConsuming
        {
            get
            {
                return TI;
            }
            set
            {
                TI = value;
            }
        }

    }
}
