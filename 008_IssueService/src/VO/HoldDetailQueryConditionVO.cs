/*
 * Selects the commodity whose position details are queried; the ID defaults to an empty string
 * rather than null.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 持仓明细查询条件
    /// </summary>
    public class HoldDetailQueryConditionVO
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
