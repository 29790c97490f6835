/*
 * Holds the commodity and warehouse IDs used as the condition of a trust-bill query; both fields
 * start as empty strings, so an unset property reads as "" rather than null.
 */
namespace IssueService.VO.IssueOperateVO
{
    /// <summary>
    /// 可托管仓单查询条件
    /// </summary>
    public class IssueTrustBillQueryConditionVO
    {
        private string COI = string.Empty;
        private string WI = string.Empty;

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }
    }
}
