/*
 * Asks for the largest quantity allowed in one ratio placement, identified by its placement
 * number, which is held as a string.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 最大比例配售数量查询条件
    /// </summary>
    public class IssueRatioAssignMaxQtyQueryConditionVO
    {
        private string AI = string.Empty;

        /// <summary>
        /// 配售编号
        /// </summary>
        public string AssignID
        {
            get { return AI; }
            set { AI = value; }
        }
    }
}
