/*
 * Holds one 条件单 record as seven strings. ConvertType parses several of them on each property read:
 * the order number and quantity to long, the direction to short, and the order and condition
 * prices to double. CommodityID and OrderStatus return the stored text as is. ToString writes the
 * raw strings under tag names equal to the field names, in declaration order.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 条件单查询记录
    /// </summary>
    public class ConditionOrderInfo
    {
        /// <summary>
        /// Exposed as a long through ConditionOrderNo, while ToString prints its raw text.
        /// </summary>
        private string ORDER_NO; //条件单号
        private string COMMODITY_ID; //商品代码
        /// <summary>
        /// Read as a short by BuySell. No member here gives meaning to its values.
        /// </summary>
        private string BUY_SELL; //买卖方向
        private string PRICE; //下单价格
        private string QTY; //下单数量
        /// <summary>
        /// A separate field from PRICE: ConditionPrice reads CONPRICE, while OrderPrice reads
        /// PRICE. Swapping them would exchange the trigger price and the order price.
        /// </summary>
        private string CONPRICE; //条件价格
        private string ORDER_S; //条件单状态

        /// <summary>
        /// 条件单号
        /// </summary>
        public long ConditionOrderNo
        {
            get { return ConvertType.StrToLong(this.ORDER_NO); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COMMODITY_ID; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(this.BUY_SELL); }
        }

        /// <summary>
        /// 下单价格
        /// </summary>
        public double OrderPrice
        {
            get { return ConvertType.StrToDouble(this.PRICE); }
        }

        /// <summary>
        /// 下单数量
        /// </summary>
        public long OrderQuantity
        {
            get { return ConvertType.StrToLong(this.QTY); }
        }

        /// <summary>
        /// 条件价格
        /// </summary>
        public double ConditionPrice
        {
            get { return ConvertType.StrToDouble(this.CONPRICE); }
        }

        /// <summary>
        /// 条件单状态
        /// </summary>
        public string OrderStatus
        {
            get { return this.ORDER_S; }
        }

        /// <summary>
        /// With ORDER_NO = "5" and all other fields null, the output starts with
        /// &lt;ORDER_NO&gt;5&lt;/ORDER_NO&gt;&lt;COMMODITY_ID&gt;&lt;/COMMODITY_ID&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<ORDER_NO>" + this.ORDER_NO + "</ORDER_NO>");
            sb.Append("<COMMODITY_ID>" + this.COMMODITY_ID + "</COMMODITY_ID>");
            sb.Append("<BUY_SELL>" + this.BUY_SELL + "</BUY_SELL>");
            sb.Append("<PRICE>" + this.PRICE + "</PRICE>");
            sb.Append("<QTY>" + this.QTY + "</QTY>");
            sb.Append("<CONPRICE>" + this.CONPRICE + "</CONPRICE>");
            sb.Append("<ORDER_S>" + this.ORDER_S + "</ORDER_S>");
            return sb.ToString();
        }
    }
}
