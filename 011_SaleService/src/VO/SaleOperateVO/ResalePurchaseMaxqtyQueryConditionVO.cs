/*
 * Holds the sale plan identifier for a resale-purchase maximum-quantity query; it starts as an
 * empty string.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 卖出回购最大可交易量查询条件VO
    /// </summary>
    public class ResalePurchaseMaxqtyQueryConditionVO
    {
        public string SalePlanID
        {
            get { return this.IPI; }
            set { this.IPI = value; }
        }

        private string IPI = string.Empty;
    }
}
