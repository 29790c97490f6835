/*
 * Holds one commodity ID as a query condition. The field starts as an empty string rather than
 * null, so reading CommodityID before any set returns empty.
 */
namespace SaleService.VO
{
    /// <summary>
    /// 商品期货行情查询条件
    /// </summary>
    public class CommDataQueryConditionVO
    {
        private string commodityID = string.Empty;

        public CommDataQueryConditionVO()
        {

        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get
            {
                return this.commodityID;
            }
            set
            {
                this.commodityID = value;
            }
        }
    }
}
