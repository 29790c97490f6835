/*
 * Adds commodity and warehouse codes to the UserRequestVO fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;

    /// <summary>
    /// 类:带商品代码和仓库代码的请求
    /// </summary>
    public abstract class CommodityWarehouseRequestVO : UserRequestVO
    {
        /// <summary>
        /// HttpCommunicate sends both field names as tags, after any fields of the base classes;
        /// renaming either field changes the request.
        /// </summary>
        private string COI;           //商品代码
        private string WI;            //仓库代码

        /// <summary>
        /// Display text only; the request body is built separately from the fields by reflection.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<WI>" + this.WI + "</WI>");
            return buffer.ToString();
        }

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
    }
}
