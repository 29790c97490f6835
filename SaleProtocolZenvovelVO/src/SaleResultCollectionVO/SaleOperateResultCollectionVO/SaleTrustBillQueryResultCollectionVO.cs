/*
 * Holds one warehouse-bill row: a bill id, a code, a warehouse id and a quantity, all as raw
 * strings. Only the quantity is parsed, on read. ToString echoes the raw strings in tags.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 可托管仓单查询记录
    /// </summary>
    public class SaleTrustBillQueryResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string BI; //仓单号
        private string COI; //商品代码
        private string WI; //仓库代码
        private string Q; //可托管数量

        /// <summary>
        /// 仓单号
        /// </summary>
        public string BillID
        {
            get { return this.BI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
        }

        /// <summary>
        /// 可托管数量
        /// </summary>
        public long Quantity
        {
            // Q is parsed as long each time this property is read.
            get { return ConvertType.StrToLong(this.Q); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The tags follow field order. For example BI "B1" and Q "40" give
            // "<BI>B1</BI>...<Q>40</Q>".
            sb.Append("<BI>" + this.BI + "</BI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<Q>" + this.Q + "</Q>");
            return sb.ToString();
        }
    }
}
