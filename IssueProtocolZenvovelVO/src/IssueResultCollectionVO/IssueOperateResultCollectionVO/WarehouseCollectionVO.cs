/*
 * Holds a warehouse code, warehouse name and commodity code as strings, all returned unconverted.
 * The two warehouse record classes shown here derive from it without adding members, so they share
 * these properties and this ToString.
 */
namespace IssueProtocol.Zenvovel.VO.IssueResultCollectionVO.IssueOperateResultCollectionVO
{
    using System.Text;

    /// <summary>
    /// 仓库查询记录
    /// </summary>
    public class WarehouseCollectionVO
    {
        private string WI;            //仓库代码
        private string WN;            //仓库名称
        private string COI;           //商品代码

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
        }

        /// <summary>
        /// 仓库名称
        /// </summary>
        public string WarehouseName
        {
            get { return this.WN; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
        }

        /// <summary>
        /// For WI "W1", WN "N", COI "C1", this gives
        /// &lt;WI&gt;W1&lt;/WI&gt;&lt;WN&gt;N&lt;/WN&gt;&lt;COI&gt;C1&lt;/COI&gt;. A null field
        /// becomes an empty element.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<WN>" + this.WN + "</WN>");
            sb.Append("<COI>" + this.COI + "</COI>");
            return sb.ToString();
        }
    }
}
