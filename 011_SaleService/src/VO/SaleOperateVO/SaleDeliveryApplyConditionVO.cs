/*
 * Carries a delivery application's commodity, warehouse, quantity, due date and verification code
 * as plain strings, each starting as an empty string.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 交收申请条件VO
    /// </summary>
    public class SaleDeliveryApplyConditionVO
    {
        /// <summary>
        /// 设置或获取 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 设置或获取 仓库代码
        /// </summary>
        public string WarehouseID
        {
            get { return this.WI; }
            set { this.WI = value; }
        }

        /// <summary>
        /// 设置或获取 交收数量
        /// </summary>
        public string DeliveryQty
        {
            // The quantity is kept as text; this class does no parsing or range check.
            get { return this.DQ; }
            set { this.DQ = value; }
        }

        /// <summary>
        /// 设置或获取 到期日期
        /// </summary>
        public string DeliveryDate
        {
            get { return this.DD; }
            set { this.DD = value; }
        }

        /// <summary>
        /// 设置或获取 核分码
        /// </summary>
        public string VerifyCode
        {
            get { return this.V; }
            set { this.V = value; }
        }

        /// <summary>
        /// Empty-string defaults mean an unset property reads as empty, not null, unless null is
        /// assigned.
        /// </summary>
        private string COI = string.Empty;
        private string WI = string.Empty;
        private string DQ = string.Empty;
        private string DD = string.Empty;
        private string V = string.Empty;
    }
}
