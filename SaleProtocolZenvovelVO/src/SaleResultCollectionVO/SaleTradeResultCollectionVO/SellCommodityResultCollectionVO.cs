/*
 * Holds one seller commodity record. The code and name are returned as stored, and the sold
 * quantity is parsed to a long by ConvertType on each read. ToString prints the three raw strings
 * as tag pairs.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleTradeResultCollectionVO
{
    /// <summary>
    /// 卖方商品查询记录
    /// </summary>
    public class SellCommodityResultCollectionVO
    {
        private string COI; //商品代码
        private string CON; //商品名称
        private string Q; //卖出数量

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
        /// 卖出数量
        /// </summary>
        public long SellQty
        {
            get { return ConvertType.StrToLong(this.Q); }
        }

        /// <summary>
        /// Order COI, CON, Q. For example, Q = "7" gives &lt;Q&gt;7&lt;/Q&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<CON>" + this.CON + "</CON>");
            sb.Append("<Q>" + this.Q + "</Q>");
            return sb.ToString();
        }
    }
}
