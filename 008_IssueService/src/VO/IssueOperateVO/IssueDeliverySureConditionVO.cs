namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  交割申请确定
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssueDeliverySureConditionVO
    {
        /// <summary>
        /// Request data for confirming a delivery application by its ID; the ID starts empty, not
        /// null.
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
        
        private string DAI = string.Empty;//交割申请单号
    }
}
