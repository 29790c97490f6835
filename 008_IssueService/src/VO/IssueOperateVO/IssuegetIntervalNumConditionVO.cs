namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  查询间隔标签数
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssuegetIntervalNumConditionVO
    {
        /// <summary>
        /// Request data for the interval count of a delivery application; the ID starts empty.
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
        
        private string DAI = string.Empty;//交割申请单ID
    }
}
