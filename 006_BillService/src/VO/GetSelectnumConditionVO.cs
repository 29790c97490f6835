/*
 * Carries one bill ID as a query condition, with no paging fields because it does not extend
 * PageConditionVO.
 */
namespace BillService.VO
{
    /// <summary>
    /// 查询所选号条件
    /// </summary>
    public class GetSelectnumConditionVO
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
