using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 成交查询记录
    /// </summary>
    public class TradeDetailResultCollectionVO
    {
        // The service's buffer file holds these string fields in this order (read back by
        // reflection), so no other private string field may be declared here.
        private string TN; //成交号
        private string ON; //委托号
        private string TT; //成交时间
        private string BS; //买卖方向
        private string COI; //商品代码
        private string TP; //成交价
        private string TQ; //成交数量
        private string TRP; //转让价
        private string CPL; //平仓盈亏
        private string CAT; //平仓增值税
        private string TF; //手续费
        private string ACF; //附加手续费
        private string TRT; //成交类型

        /// <summary>
        /// 成交号
        /// </summary>
        public long TradeNo
        {
            // This is parsed on every read. The text is kept as received, so ToString writes the
            // values exactly.
            get { return ConvertType.StrToLong(this.TN); }
        }

        /// <summary>
        /// 委托号
        /// </summary>
        public long OrderNo
        {
            // TN and ON are both exposed as long, so both must hold integer text.
            get { return ConvertType.StrToLong(this.ON); }
        }

        /// <summary>
        /// 成交时间
        /// </summary>
        public string TradeTime
        {
            get { return this.TT; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BSFlag
        {
            // The side property is named BSFlag here, while the other records use BuySell. Both
            // are shorts parsed from BS text.
            get { return ConvertType.StrToShort(this.BS); }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 成交价
        /// </summary>
        public double TradePrice
        {
            get { return ConvertType.StrToDouble(this.TP); }
        }

        /// <summary>
        /// 成交数量
        /// </summary>
        public long TradeQty
        {
            get { return ConvertType.StrToLong(this.TQ); }
        }

        /// <summary>
        /// 转让价
        /// </summary>
        public double TransferPrice
        {
            get { return ConvertType.StrToDouble(this.TRP); }
        }

        /// <summary>
        /// 平仓盈亏
        /// </summary>
        public double Close_PL
        {
            // The profit, tax and both fees are separate doubles, and nothing in this class sums
            // them or derives a net amount.
            get { return ConvertType.StrToDouble(this.CPL); }
        }

        /// <summary>
        /// 平仓增值税
        /// </summary>
        public double CloseAddedTax
        {
            get { return ConvertType.StrToDouble(this.CAT); }
        }

        /// <summary>
        /// 手续费
        /// </summary>
        public double TradeFee
        {
            get { return ConvertType.StrToDouble(this.TF); }
        }

        /// <summary>
        /// 附加手续费
        /// </summary>
        public double AddCommFee
        {
            get { return ConvertType.StrToDouble(this.ACF); }
        }

        /// <summary>
        /// 成交类型
        /// </summary>
        public short TradeType
        {
            // The trade type is parsed to short like the side, and its values are not mapped here.
            get { return ConvertType.StrToShort(this.TRT); }
        }

        public override string ToString()
        {
            // Thirteen tags are written in field declaration order. A null field gives an empty
            // pair such as "<CAT></CAT>".
            StringBuilder sb = new StringBuilder();
            sb.Append("<TN>" + this.TN + "</TN>");
            sb.Append("<ON>" + this.ON + "</ON>");
            sb.Append("<TT>" + this.TT + "</TT>");
            sb.Append("<BS>" + this.BS + "</BS>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<TP>" + this.TP + "</TP>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<TRP>" + this.TRP + "</TRP>");
            sb.Append("<CPL>" + this.CPL + "</CPL>");
            sb.Append("<CAT>" + this.CAT + "</CAT>");
            sb.Append("<TF>" + this.TF + "</TF>");
            sb.Append("<ACF>" + this.ACF + "</ACF>");
            sb.Append("<TRT>" + this.TRT + "</TRT>");
            return sb.ToString();
        }
    }
}
