/*
 * Holds the number of trade records to query, a long that reads 0 until set.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 成交查询条件
    /// </summary>
    public class TradeDetailQueryConditionVO
    {
        private long RECCNT;

        /// <summary>
        /// 查询记录数
        /// </summary>
        public long RecordCount
        {
            get { return RECCNT; }
            set { RECCNT = value; }
        }
    }
}
