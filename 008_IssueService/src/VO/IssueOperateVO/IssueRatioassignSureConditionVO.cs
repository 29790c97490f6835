/*
 * Confirms a ratio placement with its placement number and the quantity taken. Both travel as
 * strings that default to empty, and nothing in this class parses them or checks their range.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 比例配售确认条件
    /// </summary>
    public class IssueRatioassignSureConditionVO
    {
        private string AI = string.Empty;
        private string AQ = string.Empty;

        /// <summary>
        /// 配售编号
        /// </summary>
        public string AssignID
        {
            get { return AI; }
            set { AI = value; }
        }

        /// <summary>
        /// 配售数量
        /// </summary>
        public string AssignQty
        {
            get { return AQ; }
            set { AQ = value; }
        }
    }
}
