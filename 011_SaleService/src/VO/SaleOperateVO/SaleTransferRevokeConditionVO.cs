/*
 * Holds a single transfer application identifier for a revoke condition, defaulting to an empty
 * string.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 过户申请撤销条件VO
    /// </summary>
    public class SaleTransferRevokeConditionVO
    {
        /// <summary>
        /// 设置或获取 过户申请代码
        /// </summary>
        public string TransferApplyID
        {
            get { return this.TAI; }
            set { this.TAI = value; }
        }

        private string TAI = string.Empty;
    }
}
