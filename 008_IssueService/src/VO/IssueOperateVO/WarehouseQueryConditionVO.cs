/*
 * Holds a commodity ID as the only warehouse query condition, defaulting to an empty string.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 仓库查询条件
    /// </summary>
    public class WarehouseQueryConditionVO
    {
        private string COI = string.Empty;

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
    }
}
