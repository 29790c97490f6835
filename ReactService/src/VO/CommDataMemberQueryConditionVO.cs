/*
 * Carries one settable commodity ID that filters a member quotation query.
 */
namespace ReactService.VO
{
    /// <summary>
    /// 会员行情查询条件
    /// </summary>
    public class CommDataMemberQueryConditionVO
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
