/*
 * Holds the four values of a delivery fund request, all as strings that start empty rather than
 * null. SaleDeliveryFundApplyInfo copies each one unchanged into the request, so quantity and date
 * are neither parsed nor checked here.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 交收资金查询条件
    /// </summary>
    public class SaleDeliveryFundApplyConditionVO
    {
        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI = string.Empty;

        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        private string WI = string.Empty;

        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// 本次交收量
        /// </summary>
        private string DQ = string.Empty;


        /// <summary>
        /// Stored as text, so the caller formats any numeric quantity.
        /// </summary>
        public string DeliveryQty
        {
            get { return DQ; }
            set { DQ = value; }
        }

        /// <summary>
        /// 交收日期
        /// </summary>
        private string DD = string.Empty;


        public string DeliveryDate
        {
            get { return DD; }
            set { DD = value; }
        }
    }
}
