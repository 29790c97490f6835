/*
 * Selects the commodity whose position summary is queried; the ID starts as an empty string rather
 * than null.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 持仓汇总查询条件
    /// </summary>
    public class HoldSumQueryConditionVO
    {
        private string commodityID = string.Empty;

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }
    }
}
