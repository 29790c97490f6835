/*
 * Places an order. It holds side, commodity, price, quantity, order type, a pending order number,
 * a time-consuming value and the session number. Typed properties convert to and from private
 * strings through ConvertType, while the commodity, pending number and timing stay plain text.
 * ToString appends the eight elements after the user request text in declaration order.
 * SetProtocolName gives orders, and GetResponseVO returns a new OrderResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleTradeRequestVO
{
    /// <summary>
    /// 委托下单请求
    /// </summary>
    public class OrderRequestVO : UserRequestVO
    {
        /// <summary>
        /// Every value is kept as a string, and that text is what ToString emits. For example,
        /// BuySell 1 and OrderQuantity 10 appear as &lt;BS&gt;1&lt;/BS&gt; and
        /// &lt;OQ&gt;10&lt;/OQ&gt;.
        /// </summary>
        private string BS; //买卖方向
        private string COI; //商品代码
        private string OP; //委托价格
        private string OQ; //委托数量
        private string OTY; //委托类型
        private string PN; //挂单号
        private string TI; //下单耗时
        private string SI; //会话号

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(this.BS); }
            set { this.BS = value.ToString(); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        public double OrderPrice
        {
            // The price follows double.ToString(). Under a dot-decimal culture, 8.25 is stored and
            // sent as "8.25".
            get { return ConvertType.StrToDouble(this.OP); }
            set { this.OP = value.ToString(); }
        }

        /// <summary>
        /// 委托数量
        /// </summary>
        public long OrderQuantity
        {
            get { return ConvertType.StrToLong(this.OQ); }
            set { this.OQ = value.ToString(); }
        }

        /// <summary>
        /// 委托类型
        /// </summary>
        public short OrderType
        {
            get { return ConvertType.StrToShort(this.OTY); }
            set { this.OTY = value.ToString(); }
        }

        /// <summary>
        /// 挂单号
        /// </summary>
        public string PendingNO
        {
            // The pending order number is a string, so it is sent as set with no numeric parsing.
            get { return this.PN; }
            set { this.PN = value; }
        }

        /// <summary>
        /// 下单耗时
        /// </summary>
        public string TimeConsuming
        {
            // The time-consuming value is stored and sent as free text in the TI element.
            get { return this.TI; }
            set { this.TI = value; }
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
            return new OrderResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.orders.ToString();
        }

        public override string ToString()
        {
            // The base text comes first. BS, COI, OP, OQ, OTY, PN, TI and SI follow in that order.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<OP>" + this.OP + "</OP>");
            sb.Append("<OQ>" + this.OQ + "</OQ>");
            sb.Append("<OTY>" + this.OTY + "</OTY>");
            sb.Append("<PN>" + this.PN + "</PN>");
            sb.Append("<TI>" + this.TI + "</TI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
