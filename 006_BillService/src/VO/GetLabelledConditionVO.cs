/*
 * Condition for listing every usable number within a range of one bill: the bill number plus a
 * start and an end number, each a plain long that stays 0 until set.
 */
namespace BillService.VO
{
    /// <summary>
    /// 区间所有可用选号查询条件
    /// </summary>
    public class GetLabelledConditionVO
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

        private long startID;

        /// <summary>
        /// 起始号
        /// </summary>
        public long StartID
        {
            get { return startID; }
            set { startID = value; }
        }

        /// <summary>
        /// The end number is stored as given; nothing in this class checks it against StartID.
        /// </summary>
        private long endID;

        /// <summary>
        /// 结束号
        /// </summary>
        public long EndID
        {
            get { return endID; }
            set { endID = value; }
        }
    }
}
