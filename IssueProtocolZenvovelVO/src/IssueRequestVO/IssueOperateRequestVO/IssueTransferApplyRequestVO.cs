/*
 * Builds the transfer application request: ToString appends commodity code, transfer quantity and
 * the receiving party's type and code to the UserRequestVO text, and GetResponseVO returns the
 * matching reply type. All four values are kept and sent as strings.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:过户申请请求
    /// </summary>
    public class IssueTransferApplyRequestVO : UserRequestVO
    {
        private string COI;           //商品代码
        private string TQ;            //过户数量
        private string ABT;           //受让方类型
        private string ABI;           //受让方代码

        public override string ToString()
        {
            // Elements follow the base part in the order COI, TQ, ABT, ABI; unset fields still
            // appear as empty elements because a null concatenates as an empty string.
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<TQ>" + this.TQ + "</TQ>");
            buffer.Append("<ABT>" + this.ABT + "</ABT>");
            buffer.Append("<ABI>" + this.ABI + "</ABI>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueTransferApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_apply.ToString();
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
        /// 过户数量
        /// </summary>
        public string TransferQty
        {
            // TransferQty is stored as text, so "500" goes out as <TQ>500</TQ> with no numeric
            // check.
            get { return this.TQ; }
            set { this.TQ = value; }
        }

        /// <summary>
        /// 受让方类型
        /// </summary>
        public string AcceptBelongerType
        {
            // ABT and ABI travel as separate elements; this class does not relate one to the
            // other.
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
    }
}
