/*
 * Purchase request that adds trust plan, commodity, quantity and session fields to UserRequestVO,
 * sent under protocol name purchase and answered by SalePurchaseResponseVO; ToString writes the
 * fields as TPI, COI, IQ and SI elements, in that order, after the inherited text.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 发行申购请求
    /// </summary>
    public class SalePurchaseRequestVO : UserRequestVO
    {
        private string TPI; //托管计划号
        private string COI; //商品代码
        private string IQ; //申购数量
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
        public string SaleQty
        {
            // The quantity is held as text and written out unchanged; nothing here parses it or
            // checks it as a number.
            get { return this.IQ; }
            set { this.IQ = value; }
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
            return new SalePurchaseResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchase.ToString();
        }

        public override string ToString()
        {
            // With TrustPlanID "P1", CommodityID "C1", SaleQty "10" and SessionID "s1" the
            // appended tail is "<TPI>P1</TPI><COI>C1</COI><IQ>10</IQ><SI>s1</SI>".
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<IQ>" + this.IQ + "</IQ>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
