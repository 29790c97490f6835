/*
 * Holds the issue plan ID and applied quantity of a reissue purchase; the quantity is kept and
 * exposed as a string, so callers format and parse it themselves.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 再发行申购条件
    /// </summary>
    public class ReissueApplyConditionVO
    {
        private string IPI = string.Empty;
        private string AQ = string.Empty;

        /// <summary>
        /// 发行方案编号
        /// </summary>
        public string IssuePlanID
        {
            get { return IPI; }
            set { IPI = value; }
        }

        /// <summary>
        /// 申购数量
        /// </summary>
        public string ApplyQty
        {
            get { return AQ; }
            set { AQ = value; }
        }
    }
}
