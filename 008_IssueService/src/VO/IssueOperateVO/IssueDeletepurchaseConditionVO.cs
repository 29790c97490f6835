namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  申购删除
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssueDeletepurchaseConditionVO
    {
        /// <summary>
        /// Request data for deleting a purchase; the ID defaults to an empty string, never null.
        /// </summary>
        public string PurchaseID
        {
            get { return PI; }
            set { PI = value; }
        }
        
        private string PI = string.Empty;//委托号
    }
}
