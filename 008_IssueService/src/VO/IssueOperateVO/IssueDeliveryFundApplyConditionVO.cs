/*
 * Carries the string inputs of a goods-payment delivery application: commodity, warehouse,
 * quantity and date, each starting empty and stored unchecked.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// Service name：  货款交割申请查询
    /// Description:    查询条件实体类型
    /// </summary>
    public class IssueDeliveryFundApplyConditionVO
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
        /// Quantity and date are not parsed or validated here; they pass on exactly as set.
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
        
        private string COI = string.Empty;//商品代码
        private string WI = string.Empty;//交割库代码
        private string DQ = string.Empty;//申请交割数量
        private string DD = string.Empty;//申请交割日期

    }
}
