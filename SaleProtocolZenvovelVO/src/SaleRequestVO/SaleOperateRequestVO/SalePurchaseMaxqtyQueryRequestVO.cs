/*
 * Maximum purchase quantity query that extends UserRequestVO with a trust plan ID and a session
 * ID, sent as purchase_maxqty_query and answered by SalePurchaseMaxqtyQueryResponseVO; ToString
 * appends the two fields as TPI and SI elements after the inherited ones.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 最大申购量查询请求
    /// </summary>
    public class SalePurchaseMaxqtyQueryRequestVO : UserRequestVO
    {
        private string TPI; //托管计划号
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
        /// 会话号
        /// </summary>
        public string SessionID
        {
            get { return this.SI; }
            set { this.SI = value; }
        }

        public override ResponseVO GetResponseVO()
        {
            return new SalePurchaseMaxqtyQueryResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.purchase_maxqty_query.ToString();
        }

        public override string ToString()
        {
            // Seeding the builder with the base output keeps the inherited elements first;
            // TrustPlanID "P1" and SessionID "s1" add "<TPI>P1</TPI><SI>s1</SI>", and a null field
            // gives an empty pair.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<TPI>" + this.TPI + "</TPI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
