/*
 * Condition for splitting a bill: which bill to split, and how much to split out of it.
 */
namespace BillService.VO
{
    /// <summary>
    /// 拆单条件
    /// </summary>
    public class SpearateBillConditionVO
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

        /// <summary>
        /// The quantity is carried as a string that starts null, and nothing here parses or
        /// range-checks it.
        /// </summary>
        private string splitBillQty;

        /// <summary>
        /// 拆出数量
        /// </summary>
        public string SplitBillQty
        {
            get { return splitBillQty; }
            set { splitBillQty = value; }
        }
    }
}
