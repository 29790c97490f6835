/*
 * Holds one 托管申请 record as six raw strings and exposes them through read-only properties. Only
 * 申请数量 is converted: ConvertType turns it into a long each time ApplyQty is read. No member of the
 * class assigns the fields, so their values are set from outside it. ToString writes the stored
 * strings back out as tag pairs named after the fields.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultCollectionVO.SaleOperateResultCollectionVO
{
    /// <summary>
    /// 托管申请查询记录
    /// </summary>
    public class SaleTrustapplyQueryResultCollectionVO
    {
        private string AI; //托管申请号
        private string TPI; //托管计划号
        private string BI; //仓单号
        private string WI; //仓库代码
        /// <summary>
        /// Kept as text, and ApplyQty parses it again on every read, so the number is never cached
        /// separately from this string.
        /// </summary>
        private string AQ; //申请数量
        private string S; //状态

        /// <summary>
        /// 托管申请号
        /// </summary>
        public string ApplyID
        {
            get { return this.AI; }
        }

        /// <summary>
        /// 托管计划号
        /// </summary>
        public string TrustPlanID
        {
            get { return this.TPI; }
        }

        /// <summary>
        /// 仓单号
        /// </summary>
        public string BillID
        {
            get { return this.BI; }
        }

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
        }

        /// <summary>
        /// 申请数量
        /// </summary>
        public long ApplyQty
        {
            get { return ConvertType.StrToLong(this.AQ); }
        }

        /// <summary>
        /// 状态
        /// </summary>
        public string State
        {
            get { return this.S; }
        }

        /// <summary>
        /// Emits the fields in declaration order as &lt;name&gt;value&lt;/name&gt; with no
        /// separator. A null field concatenates as an empty string, so an unset AQ prints as
        /// &lt;AQ&gt;&lt;/AQ&gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<AI>" + this.AI + "</AI>");
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<BI>" + this.BI + "</BI>");
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<S>" + this.S + "</S>");
            return sb.ToString();
        }
    }
}
