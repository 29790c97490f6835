/*
 * Applies to place a bill into trusteeship under a chosen plan: the plan number, the bill number,
 * the warehouse and the quantity requested.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 托管申请条件
    /// </summary>
    public class IssueTrustApplyConditionVO
    {
        /// <summary>
        /// Every value here is a string that defaults to empty, so the bill number is text in this
        /// class while the BillService conditions carry bill numbers as longs.
        /// </summary>
        private string TPI = string.Empty;
        private string BI = string.Empty;
        private string WI = string.Empty;
        private string AQ = string.Empty;

        /// <summary>
        /// 托管方案编号
        /// </summary>
        public string TrustPlanID
        {
            get { return TPI; }
            set { TPI = value; }
        }

        /// <summary>
        /// 仓单号
        /// </summary>
        public string BillID
        {
            get { return BI; }
            set { BI = value; }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        /// <summary>
        /// 申请数量
        /// </summary>
        public string ApplyQty
        {
            get { return AQ; }
            set { AQ = value; }
        }
    }
}
