/*
 * Builds the orderable-quantity query: it appends commodity code, buy/sell direction and price
 * after the UserRequestVO text, and takes its reply type from the trade response namespace.
 * BuySell and Price are typed properties over string fields, so values round-trip through text.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using UtilCommon;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueTradeResponseVO;

    /// <summary>
    /// 类:可委托数量查询请求
    /// </summary>
    public class OrderBuySellQtyQueryRequestVO : UserRequestVO
    {
        private string COI;           //商品代码
        private string BS;            //买卖方向
        private string P;             //委托价格

        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<BS>" + this.BS + "</BS>");
            buffer.Append("<P>" + this.P + "</P>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new OrderBuySellQtyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order_buysell_qty_query.ToString();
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
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            // Setting BuySell = 1 stores "1"; the getter parses it back with
            // ConvertType.StrToShort.
            get { return ConvertType.StrToShort(this.BS); }
            set { this.BS = value.ToString(); }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        public double Price
        {
            // The setter uses double.ToString() under the current culture, so 12.5 is stored as
            // "12.5" or "12,5" depending on that culture, and that text is what goes into <P>.
            get { return ConvertType.StrToDouble(this.P); }
            set { this.P = value.ToString(); }
        }
    }
}
