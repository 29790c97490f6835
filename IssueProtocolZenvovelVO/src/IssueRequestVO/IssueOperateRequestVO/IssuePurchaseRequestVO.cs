/*
 * Places a subscription: trust plan, commodity and quantity on top of the UserRequestVO fields,
 * answered by an IssuePurchaseResponseVO.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:申购请求
    /// </summary>
    public class IssuePurchaseRequestVO : UserRequestVO
    {
        private string TPI;           //托管方案编号
        private string COI;           //商品代码
        /// <summary>
        /// The quantity is a string because HttpCommunicate sends only private string fields; the
        /// server receives exactly this text, so IssueQty = "100" goes out as an IQ element
        /// containing 100.
        /// </summary>
        private string IQ;            //申购数量

        /// <summary>
        /// Display text that mirrors the three tags; the wire body comes from the fields through
        /// reflection.
        /// </summary>
        public override string ToString()
        {
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<TPI>" + this.TPI + "</TPI>");
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<IQ>" + this.IQ + "</IQ>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssuePurchaseResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchase.ToString();
        }

        /// <summary>
        /// 托管方案编号
        /// </summary>
        public string TrustPlanID
        {
            get { return this.TPI; }
            set { this.TPI = value; }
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
        /// 申购数量
        /// </summary>
        public string IssueQty
        {
            get { return this.IQ; }
            set { this.IQ = value; }
        }
    }
}
