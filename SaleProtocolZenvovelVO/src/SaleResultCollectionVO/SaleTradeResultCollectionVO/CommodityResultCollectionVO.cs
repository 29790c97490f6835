/*
 * Holds one commodity info record. Code, name and status are returned as stored, while 交易单位 is
 * parsed to a double by ConvertType on each read of TradeUnit. ToString echoes the four raw
 * strings as tag pairs in field order.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 商品信息查询记录
    /// </summary>
    public class CommodityResultCollectionVO
    {
        private string COI; //商品代码
        private string CON; //商品名称
        /// <summary>
        /// The status stays a string, and no member maps it to a numeric code.
        /// </summary>
        private string CS; //商品状态
        /// <summary>
        /// CTS backs TradeUnit, which is read as a double rather than an integer count.
        /// </summary>
        private string CTS; //交易单位

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 商品名称
        /// </summary>
        public string CommodityName
        {
            get { return this.CON; }
        }

        /// <summary>
        /// 商品状态
        /// </summary>
        public string CommodityStatus
        {
            get { return this.CS; }
        }

        /// <summary>
        /// 交易单位
        /// </summary>
        public double TradeUnit
        {
            get { return ConvertType.StrToDouble(this.CTS); }
        }

        /// <summary>
        /// Prints the raw CTS text, not the double that TradeUnit would return.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<CON>" + this.CON + "</CON>");
            sb.Append("<CS>" + this.CS + "</CS>");
            sb.Append("<CTS>" + this.CTS + "</CTS>");
            return sb.ToString();
        }
    }
}
