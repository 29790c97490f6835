namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  集合财产业务申购量查询
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssuePurchaseMaxqtyQueryConditionVO
    {
        /// <summary>
        /// Request data for the maximum purchase quantity of a plan; the ID starts as an empty
        /// string.
        /// </summary>
        public string TrustPlanID
        {
            get { return TPI; }
            set { TPI = value; }
        }
        
        private string TPI = string.Empty;//方案编号
        
    }
}
