/*
 * Holds the apply ID of the trust application to revoke; it reads as an empty string until
 * assigned.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 托管申请撤销条件
    /// </summary>
    public class IssueTrustapplyRevokeConditionVO
    {
        private string AI = string.Empty;

        /// <summary>
        /// 托管申请号
        /// </summary>
        public string ApplyID
        {
            get { return AI; }
            set { AI = value; }
        }
    }
}
