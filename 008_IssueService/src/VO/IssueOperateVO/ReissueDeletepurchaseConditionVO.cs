/*
 * Holds the purchase ID of the reissue purchase to delete; it reads as an empty string until set.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 撤销再发行申购条件
    /// </summary>
    public class ReissueDeletepurchaseConditionVO
    {
        private string PI = string.Empty;

        /// <summary>
        /// 申购编号
        /// </summary>
        public string PurchaseID
        {
            get { return PI; }
            set { PI = value; }
        }
    }
}
