/*
 * Builds the reference order-quantity query from a commodity, a direction, a price and the
 * session. The typed BuySell and Price properties convert to and from the string fields that are
 * written into the text. SetProtocolName selects the order_buysell_qty_query command, and
 * GetResponseVO supplies a new OrderBuySellQtyQueryResponseVO for the reply.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleTradeResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 参考委托数量查询请求
    /// </summary>
    public class OrderBuySellQtyQueryRequestVO : UserRequestVO
    {
        private string COI; //商品代码
        private string BS; //买卖方向
        private string P; //价格
        private string SI; //会话号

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
            get { return ConvertType.StrToShort(this.BS); }
            // Stores the number's text; for example, BuySell = 1 puts "1" in the <BS> tag, and the
            // getter converts it back with ConvertType.StrToShort.
            set { this.BS = value.ToString(); }
        }

        /// <summary>
        /// 价格
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(this.P); }
            // double.ToString follows the current culture, so 12.5 is stored as "12.5" only where
            // the culture uses a period as its decimal separator.
            set { this.P = value.ToString(); }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return this.SI; }
            set { this.SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new OrderBuySellQtyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.order_buysell_qty_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<P>" + this.P + "</P>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
