/*
 * Asks what funds a transfer of a given quantity of one commodity involves; the commodity ID and
 * the quantity are both strings, empty until set.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 过户资金查询条件
    /// </summary>
    public class IssueTransferFundApplyConditionVO
    {
        private string COI = string.Empty;
        private string TQ = string.Empty;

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
