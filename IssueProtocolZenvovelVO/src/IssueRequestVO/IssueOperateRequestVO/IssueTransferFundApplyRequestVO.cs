/*
 * Builds the transfer-fund request, which carries the same COI and TQ elements as
 * IssueTransferApplyRequestVO but none of the receiving-party fields, and uses transfer_fund_apply
 * as its protocol name.
 */
namespace IssueProtocol.Zenvovel.VO.IssueRequestVO.IssueOperateRequestVO
{
    using System.Text;
    using CommunicateInterface.Zenvovel.VO.XmlVO;
    using IssueProtocol.Zenvovel.VO.IssueResponseVO.IssueOperateResponseVO;

    /// <summary>
    /// 类:过户资金查询请求
    /// </summary>
    public class IssueTransferFundApplyRequestVO : UserRequestVO
    {
        private string COI;           //商品代码
        private string TQ;            //过户数量

        public override string ToString()
        {
            // Appends COI then TQ after the banner, U and SI; for example, CommodityID "C1" with
            // TransferQty "10" ends the text with <COI>C1</COI><TQ>10</TQ>.
            StringBuilder buffer = new StringBuilder(base.ToString());
            buffer.Append("<COI>" + this.COI + "</COI>");
            buffer.Append("<TQ>" + this.TQ + "</TQ>");
            return buffer.ToString();
        }

        public override ResponseVO GetResponseVO()
        {
            return new IssueTransferFundApplyResponseVO();
        }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.transfer_fund_apply.ToString();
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
            // The quantity stays a string here, as in the transfer application.
            get { return this.TQ; }
            set { this.TQ = value; }
        }
    }
}
