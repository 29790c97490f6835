/*
 * Carries the allocation plan ID for a maximum-quantity query condition; the backing field starts
 * as an empty string, not null.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 专项配售最大数量申报查询条件VO类
    /// </summary>
    public class SalePurchaseMaxqtyQueryConditionVO
    {
        public SalePurchaseMaxqtyQueryConditionVO() { }
        
        /// <summary>
        /// 配售方案编号
        /// </summary>
        private string TPI  = string.Empty;
        /// <summary>
        /// 配售方案编号
        /// </summary>
        public string TrustPlanID
        {
            set { TPI = value; }
            get { return TPI; }
        }

    }
}
