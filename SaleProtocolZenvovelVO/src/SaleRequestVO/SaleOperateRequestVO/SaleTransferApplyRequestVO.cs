/*
 * Transfer application request that adds commodity, transfer quantity, receiving party type and
 * ID, and session ID to UserRequestVO; it is sent as transfer_apply, answered by
 * SaleTransferApplyResponseVO, and its ToString appends the five fields as COI, TQ, ABT, ABI and
 * SI elements in that order.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SaleProtocol.Zenvovel.VO.SaleResponseVO.SaleOperateResponseVO;

namespace SaleProtocol.Zenvovel.VO.SaleRequestVO.SaleOperateRequestVO
{
    /// <summary>
    /// 过户申请请求
    /// </summary>
    public class SaleTransferApplyRequestVO : UserRequestVO
    {
        private string COI; //商品代码
        private string TQ; //过户数量
        /// <summary>
        /// The receiving party type and ID are both free strings, and nothing here checks that they
        /// belong together.
        /// </summary>
        private string ABT; //受让方类型
        private string ABI; //受让方代码
        private string SI; //会话号

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 过户数量
        /// </summary>
        public string TransferQty
        {
            get { return this.TQ; }
            set { this.TQ = value; }
        }

        /// <summary>
        /// 受让方类型
        /// </summary>
        public string AcceptBelongerType
        {
            get { return this.ABT; }
            set { this.ABT = value; }
        }

        /// <summary>
        /// 受让方代码
        /// </summary>
        public string AcceptBelongerID
        {
            get { return this.ABI; }
            set { this.ABI = value; }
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
            return new SaleTransferApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_apply.ToString();
        }

        public override string ToString()
        {
            // With CommodityID "C1", TransferQty "3", AcceptBelongerType "T", AcceptBelongerID
            // "B1" and SessionID "s1" the tail is
            // "<COI>C1</COI><TQ>3</TQ><ABT>T</ABT><ABI>B1</ABI><SI>s1</SI>"; null values give
            // empty pairs.
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<COI>" + this.COI + "</COI>");
            sb.Append("<TQ>" + this.TQ + "</TQ>");
            sb.Append("<ABT>" + this.ABT + "</ABT>");
            sb.Append("<ABI>" + this.ABI + "</ABI>");
            sb.Append("<SI>" + this.SI + "</SI>");
            return sb.ToString();
        }
    }
}
