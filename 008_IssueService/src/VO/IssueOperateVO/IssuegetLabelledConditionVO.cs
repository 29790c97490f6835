/*
 * Holds a delivery application ID, a warehouse ID and start and end label numbers for adding a
 * label range, all plain strings defaulting to empty.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  交割申请添加标签(区间)
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssuegetLabelledConditionVO
    {
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }
        /// <summary>
        /// StartNO and EndNO are unchecked strings, and nothing here ensures the start is not after
        /// the end.
        /// </summary>
        public string StartNO
        {
            get { return SN; }
            set { SN = value; }
        }
        public string EndNO
        {
            get { return EN; }
            set { EN = value; }
        }
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
        
        private string WI = string.Empty;//库ID
        private string SN = string.Empty;//起始
        private string EN = string.Empty;//结束
        private string DAI = string.Empty;//交割ID
    }
}
