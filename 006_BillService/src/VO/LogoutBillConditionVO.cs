/*
 * Carries the ID of the bill to log out, without the paging fields of PageConditionVO.
 */
namespace BillService.VO
{
    /// <summary>
    /// 注销仓单条件
    /// </summary>
    public class LogoutBillConditionVO
    {
        /// <summary>
        /// Stays 0 until BilID is set.
        /// </summary>
        private long bilID;

        /// <summary>
        /// 仓单号
        /// </summary>
        public long BilID
        {
            get { return bilID; }
            set { bilID = value; }
        }
    }
}
