/*
 * Holds one resale-subscription row as five raw strings. ApplyQty is parsed from AQ when read, and
 * the other values come back as stored. ToString echoes all five strings in tags, in declaration
 * order.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 二次发售申购查询记录
    /// </summary>
    public class ResaleApplyQueryResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string PI; //申购单号
        private string IPI; //发售计划号
        private string COI; //商品代码
        private string AQ; //申购数量
        private string S; //状态

        /// <summary>
        /// 申购单号
        /// </summary>
        public string PurchaseID
        {
            get { return this.PI; }
        }

        /// <summary>
        /// 发售计划号
        /// </summary>
        public string SalePlanID
        {
            get { return this.IPI; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// 申购数量
        /// </summary>
        public long ApplyQty
        {
            // Parsed through ConvertType on each read, so a caller that reads it repeatedly parses
            // it each time.
            get { return ConvertType.StrToLong(this.AQ); }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            // The state is returned as the raw string, and this class maps no codes to meanings.
            get { return this.S; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // PI, IPI, COI, AQ and S are each wrapped in a same-named tag. For example AQ "100"
            // gives "<AQ>100</AQ>", and a null field gives an empty tag.
            sb.Append("<PI>" + this.PI + "</PI>");
            sb.Append("<IPI>" + this.IPI + "</IPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<S>" + this.S + "</S>");
            return sb.ToString();
        }
    }
}
