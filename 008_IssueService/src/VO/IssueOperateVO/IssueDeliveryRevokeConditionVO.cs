namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  交割申请撤销
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssueDeliveryRevokeConditionVO
    {
        /// <summary>
        /// Request data for revoking a delivery application, identified only by its ID, which
        /// defaults to empty.
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
        
        private string DAI = string.Empty;//交割申请单号
    }
}
