/*
 * Submits a chosen number against a delivery application. The application ID and the chosen number
 * are both strings, empty until set, and this class passes them on without parsing.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 提交选号条件
    /// </summary>
    public class IssueSubmitNumConditionVO
    {
        private string DAI = string.Empty;
        private string N = string.Empty;

        /// <summary>
        /// 交收申请号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }

        /// <summary>
        /// 选号
        /// </summary>
        public string SelectNo
        {
            get { return N; }
            set { N = value; }
        }
    }
}
