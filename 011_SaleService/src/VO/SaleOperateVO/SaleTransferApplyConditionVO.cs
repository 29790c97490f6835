/*
 * Holds the fields of a transfer application: receiving member type and ID, commodity ID and
 * quantity, all stored as strings.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 过户申请值对象
    /// </summary>
    public class SaleTransferApplyConditionVO
    {
        /// <summary>
        /// Each backing field starts as an empty string, so an unset property reads empty, never
        /// null.
        /// </summary>
        private string ABT = string.Empty;
        /// <summary>
        /// 接收方会员类型
        /// </summary>
        public string AcceptBelongerType
        {
            get { return ABT; }
            set { ABT = value; }
        }

        private string ABI = string.Empty;
        /// <summary>
        /// 接收方会员ID
        /// </summary>
        public string AcceptBelongerID
        {
            get { return ABI; }
            set { ABI = value; }
        }

        private string COI = string.Empty;
        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        private string TQ = string.Empty;
        /// <summary>
        /// 过户数量
        /// </summary>
        public string TransferQty
        {
            // Nothing here parses or validates TransferQty.
            get { return TQ; }
            set { TQ = value; }
        }            
    }
}
