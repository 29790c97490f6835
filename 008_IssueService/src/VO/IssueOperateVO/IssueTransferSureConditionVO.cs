/*
 * Confirms one transfer application, named by its application ID string, which defaults to empty
 * rather than null.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 过户确认条件
    /// </summary>
    public class IssueTransferSureConditionVO
    {
        private string TAI = string.Empty;

        /// <summary>
        /// 过户申请号
        /// </summary>
        public string TransferApplyID
        {
            get { return TAI; }
            set { TAI = value; }
        }
    }
}
