/*
 * Abstract base holding the four fields shared by delivery applications and delivery fund queries.
 * All four fields, including quantity and date, are plain strings, so no number or date is parsed
 * here and the text the caller sets is sent as it is.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 交收申请和交收资金查询共用的请求字段：用户ID、商品代码、仓库代码、交收数量、交收日期（会话号等由子类在其后发送）
    /// </summary>
    public abstract class DeliveryRequestVO : UserRequestVO
    {
        private string COI; //商品代码
        private string WI; //仓库代码
        /// <summary>
        /// Quantity stays text; for example, "10" is written as &lt;DQ&gt;10&lt;/DQ&gt; without
        /// conversion.
        /// </summary>
        private string DQ; //交收数量
        private string DD; //交收日期

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
            set { this.WI = value; }
        }

        /// <summary>
        /// 交收数量
        /// </summary>
        public string DeliveryQty
        {
            get { return this.DQ; }
            set { this.DQ = value; }
        }

        /// <summary>
        /// 交收日期
        /// </summary>
        public string DeliveryDate
        {
            get { return this.DD; }
            set { this.DD = value; }
        }

        /// <summary>
        /// Emits &lt;COI&gt;, &lt;WI&gt;, &lt;DQ&gt; and &lt;DD&gt; after the base text and stops
        /// there. A subclass that overrides ToString and calls this method must append its own
        /// tags, such as the session, after these four.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<DQ>" + this.DQ + "</DQ>");
            sb.Append("<DD>" + this.DD + "</DD>");
            return sb.ToString();
        }
    }
}
