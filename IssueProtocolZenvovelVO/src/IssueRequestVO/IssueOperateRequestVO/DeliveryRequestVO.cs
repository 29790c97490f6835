/*
 * Holds the commodity, warehouse, quantity and date shared by delivery requests. Subclasses choose
 * only the protocol and the response type, and the delivery application subclass adds a
 * verification code after these fields.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;

    /// <summary>
    /// 类:交收资金查询和交收申请共用的请求字段（交收申请另在其后发送验证码）
    /// </summary>
    public abstract class DeliveryRequestVO : UserRequestVO
    {
        private string COI;           //商品代码
        private string WI;            //仓库代码
        /// <summary>
        /// Quantity and date are strings because HttpCommunicate sends only private string fields;
        /// a numeric field here would be left out of the request.
        /// </summary>
        private string DQ;            //交收数量
        private string DD;            //交收日期

        /// <summary>
        /// Appends the four tags after the base text for display; the wire body is produced
        /// separately from the same fields.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<WI>" + this.WI + "</WI>");
            buffer.Append("<DQ>" + this.DQ + "</DQ>");
            buffer.Append("<DD>" + this.DD + "</DD>");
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
    }
}
