/*
 * Builds the order placement request. After the inherited header, U and SI, ToString appends BS,
 * COI, OP, OQ and TI in that order. Direction, price and quantity are held as text behind typed
 * properties that store value.ToString() and parse with ConvertType on read. The commodity code
 * and TI pass through as strings. The request pairs with OrderResponseVO under the orders protocol
 * name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueTradeRequestVO
{
    using System.Text;
    using UtilCommon;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:委托下单请求
    /// </summary>
    public class OrderRequestVO : TradeUserRequestVO
    {
        /// <summary>
        /// Each field name matches its tag. An unset field prints as an empty element.
        /// </summary>
        private string BS;            //买卖方向
        private string COI;           //商品代码
        private string OP;            //委托价格
        private string OQ;            //委托数量
        private string TI;            //下单耗时

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            // The append order here fixes the tag order in the payload. Reordering these lines
            // changes what is sent.
            buffer.Append("<BS>" + this.BS + "</BS>");
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<OP>" + this.OP + "</OP>");
            buffer.Append("<OQ>" + this.OQ + "</OQ>");
            buffer.Append("<TI>" + this.TI + "</TI>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new OrderResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.orders.ToString();
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            // Setting 1 stores "1". Reads parse BS back to a short on every access.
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
            get { return ConvertType.StrToDouble(this.OP); }
            // The double is stored as its ToString text and parsed back with
            // ConvertType.StrToDouble.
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
        /// 下单耗时
        /// </summary>
        public string TimeConsuming
        {
            // TI is stored and sent as the given text. Nothing here computes or formats it.
            get { return this.TI; }
            set { this.TI = value; }
        }
    }
}
