/*
 * Carries the trust plan, warehouse, application quantity and bill identifiers that
 * SaleTrustApplyInfo copies into its server request.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 托管申请条件VO
    /// </summary>
    public class SaleTrustApplyConditionVO
    {
        /// <summary>
        /// 设置或获取 托管方案代码
        /// </summary>
        public string TrustPlanID
        {
            get { return this.TPI; }
            set { this.TPI = value; }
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
        /// 设置或获取 托管申请数量
        /// </summary>
        public string ApplyQty
        {
            // The quantity is text and passes to the request without parsing or validation.
            get { return this.AQ; }
            set { this.AQ = value; }
        }

        /// <summary>
        /// 设置或获取 产权证编号
        /// </summary>
        public string BillID
        {
            get { return this.BI; }
            set { this.BI = value; }
        }

        /// <summary>
        /// Fields start as empty strings, so unset properties reach the request as empty strings
        /// rather than null.
        /// </summary>
        private string TPI = string.Empty;
        private string WI = string.Empty;
        private string AQ = string.Empty;
        private string BI = string.Empty;
    }
}
