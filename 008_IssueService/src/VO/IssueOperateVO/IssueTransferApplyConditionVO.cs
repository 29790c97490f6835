/*
 * Applies to transfer goods to another member: the receiving member's type and ID, the commodity,
 * and the quantity to move.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 过户申请条件
    /// </summary>
    public class IssueTransferApplyConditionVO
    {
        /// <summary>
        /// All four values, the member type and the quantity included, are strings that default to
        /// empty; nothing here parses them, checks them, or tests that the receiving member differs
        /// from the sender.
        /// </summary>
        private string ABT = string.Empty;
        private string ABI = string.Empty;
        private string COI = string.Empty;
        private string TQ = string.Empty;

        /// <summary>
        /// 接收方会员类型
        /// </summary>
        public string AcceptBelongerType
        {
            get { return ABT; }
            set { ABT = value; }
        }

        /// <summary>
        /// 接收方会员ID
        /// </summary>
        public string AcceptBelongerID
        {
            get { return ABI; }
            set { ABI = value; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 过户数量
        /// </summary>
        public string TransferQty
        {
            get { return TQ; }
            set { TQ = value; }
        }
    }
}
