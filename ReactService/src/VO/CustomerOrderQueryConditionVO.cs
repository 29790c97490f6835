/*
 * Carries one settable commodity ID that filters the member order (customer holding summary)
 * query.
 */
namespace ReactService.VO
{
    /// <summary>
    /// 会员报单(客户持仓汇总)查询条件
    /// </summary>
    public class CustomerOrderQueryConditionVO
    {
        /// <summary>
        /// Starts as an empty string rather than null.
        /// </summary>
        private string commodityID = string.Empty;
        /// <summary>
        /// 商品ID(空为全部)
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }
    }
}
