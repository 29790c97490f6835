/*
 * Holds one issue-subscription row as five raw strings. Only the subscribed quantity is converted,
 * to long on read. ToString echoes the raw strings in tags.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 发行申购查询记录
    /// </summary>
    public class SalePurchaseorderQueryResultCollectionVO
    {
        /// <summary>
        /// No code in this class assigns these fields; it only reads them.
        /// </summary>
        private string PI; //申购单号
        private string TPI; //托管计划号
        private string COI; //商品代码
        private string IQ; //申购数量
        private string S; //状态

        /// <summary>
        /// 申购单号
        /// </summary>
        public string PurchaseID
        {
            get { return this.PI; }
        }

        /// <summary>
        /// 托管计划号
        /// </summary>
        public string TrustPlanID
        {
            get { return this.TPI; }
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
        public long SaleQty
        {
            // SaleQty is backed by the IQ field, and it parses that field through ConvertType on
            // each read.
            get { return ConvertType.StrToLong(this.IQ); }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            // The state string is returned as stored, with no mapping here.
            get { return this.S; }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // The tags follow field order, PI, TPI, COI, IQ then S. A null field gives an empty
            // tag.
            sb.Append("<PI>" + this.PI + "</PI>");
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<IQ>" + this.IQ + "</IQ>");
            sb.Append("<S>" + this.S + "</S>");
            return sb.ToString();
        }
    }
}
