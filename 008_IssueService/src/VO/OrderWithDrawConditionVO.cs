/*
 * Holds the order number of the order to withdraw; it is empty until set.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 撤单条件
    /// </summary>
    public class OrderWithDrawConditionVO
    {
        private string ON = string.Empty;

        /// <summary>
        /// 委托单号
        /// </summary>
        public string OrderNo
        {
            get { return ON; }
            set { ON = value; }
        }
    }
}
