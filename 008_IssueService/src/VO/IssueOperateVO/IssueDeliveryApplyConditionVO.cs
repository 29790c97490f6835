/*
 * Carries the string inputs of a delivery application: commodity, warehouse, quantity, date and
 * verify code, each defaulting to an empty string and stored as given.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  交割申请查询
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssueDeliveryApplyConditionVO
    {
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }
        /// <summary>
        /// DeliveryQty and DeliveryDate stay plain strings, so any parsing or format check is left
        /// to whoever builds the request.
        /// </summary>
        public string DeliveryQty
        {
            get { return DQ; }
            set { DQ = value; }
        }
        public string DeliveryDate
        {
            get { return DD; }
            set { DD = value; }
        }
        public string VerifyCode
        {
            get { return V; }
            set { V = value; }
        }
        
        private string COI = string.Empty;//商品代码
        private string WI = string.Empty;//交割库代码
        private string DQ = string.Empty;//申请交割数量
        private string DD = string.Empty;//申请交割日期
        private string V = string.Empty;//校验码

    }
}
