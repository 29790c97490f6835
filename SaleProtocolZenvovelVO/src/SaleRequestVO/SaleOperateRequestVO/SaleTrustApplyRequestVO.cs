/*
 * Trust application request that adds trust plan ID, warehouse ID, bill ID, apply quantity and
 * session ID to UserRequestVO; it is sent as trust_apply, answered by SaleTrustApplyResponseVO,
 * and its ToString writes the five fields as TPI, WI, BI, AQ and SI in that order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 托管申请请求
    /// </summary>
    public class SaleTrustApplyRequestVO : UserRequestVO
    {
        private string TPI; //托管计划号
        private string WI; //仓库代码
        private string BI; //仓单号
        /// <summary>
        /// AQ holds an apply quantity here, while SaleRatioassignSureRequestVO uses the same tag
        /// for its assign quantity.
        /// </summary>
        private string AQ; //申请数量
        private string SI; //会话号

        /// <summary>
        /// 托管计划号
        /// </summary>
        public string TrustPlanID
        {
            get { return this.TPI; }
            set { this.TPI = value; }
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
        /// 仓单号
        /// </summary>
        public string BillID
        {
            get { return this.BI; }
            set { this.BI = value; }
        }

        /// <summary>
        /// 申请数量
        /// </summary>
        public string ApplyQty
        {
            get { return this.AQ; }
            set { this.AQ = value; }
        }

        /// <summary>
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return this.SI; }
            set { this.SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new SaleTrustApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.trust_apply.ToString();
        }

        public override string ToString()
        {
            // TrustPlanID "P1", WarehouseID "W1", BillID "B1", ApplyQty "2" and SessionID "s1"
            // append "<TPI>P1</TPI><WI>W1</WI><BI>B1</BI><AQ>2</AQ><SI>s1</SI>"; a null field
            // leaves an empty pair.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<WI>" + this.WI + "</WI>");
            sb.Append("<BI>" + this.BI + "</BI>");
            sb.Append("<AQ>" + this.AQ + "</AQ>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
