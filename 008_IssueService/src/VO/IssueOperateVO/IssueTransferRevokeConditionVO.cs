/*
 * Cancels one transfer application, named by its application ID, which is a string and stays empty
 * until set.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 过户申请撤销条件
    /// </summary>
    public class IssueTransferRevokeConditionVO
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
