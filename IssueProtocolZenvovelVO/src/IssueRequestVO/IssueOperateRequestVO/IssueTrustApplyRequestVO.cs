/*
 * Builds the trust application request: ToString appends trust plan number, warehouse receipt
 * number, warehouse code and applied quantity after the UserRequestVO part, and GetResponseVO
 * returns IssueTrustApplyResponseVO. Every value is a plain string, passed through unchanged.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:托管申请请求
    /// </summary>
    public class IssueTrustApplyRequestVO : UserRequestVO
    {
        private string TPI;           //托管方案编号
        private string BI;            //仓单号
        private string WI;            //仓库代码
        private string AQ;            //申请数量

        public override string ToString()
        {
            // Element order is banner, U, SI, TPI, BI, WI, AQ; a null field still yields an empty
            // element such as <BI></BI>.
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<TPI>" + this.TPI + "</TPI>");
            buffer.Append("<BI>" + this.BI + "</BI>");
            buffer.Append("<WI>" + this.WI + "</WI>");
            buffer.Append("<AQ>" + this.AQ + "</AQ>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueTrustApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trust_apply.ToString();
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
        /// 仓单号
        /// </summary>
        public string BillID
        {
            get { return this.BI; }
            set { this.BI = value; }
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
        /// 申请数量
        /// </summary>
        public string ApplyQty
        {
            // ApplyQty is text, so "20" emits <AQ>20</AQ>; the same AQ tag name is used by the
            // ratio-allocation and reissue requests for their own quantities.
            get { return this.AQ; }
            set { this.AQ = value; }
        }
    }
}
