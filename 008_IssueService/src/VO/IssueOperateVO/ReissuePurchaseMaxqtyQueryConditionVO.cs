/*
 * Holds the issue plan ID for which the largest reissue purchase quantity is queried; it is empty
 * until set.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 再发行最大可申购数量查询条件
    /// </summary>
    public class ReissuePurchaseMaxqtyQueryConditionVO
    {
        private string IPI = string.Empty;

        /// <summary>
        /// 发行方案编号
        /// </summary>
        public string IssuePlanID
        {
            get { return IPI; }
            set { IPI = value; }
        }
    }
}
