/*
 * Holds only the commodity ID for a delivery-warehouse query; it reads as an empty string until
 * set.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 商品交收仓库查询条件
    /// </summary>
    public class IssueWarehouseQueryConditionVO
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
