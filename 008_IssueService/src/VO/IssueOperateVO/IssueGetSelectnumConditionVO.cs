namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  获取交割申请选号
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssueGetSelectnumConditionVO
    {
        /// <summary>
        /// Request data for getting selected numbers of a delivery application; the ID starts
        /// empty.
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
        
        private string DAI = string.Empty;//交割申请单ID
    }
}
