/*
 * Holds one value, the bill number, as the whole condition of a query for how many split-count
 * options a bill offers.
 */
namespace BillService.VO
{
    /// <summary>
    /// 仓单分割数选项数量查询条件
    /// </summary>
    public class GetIntervalNumConditionVO
    {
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
