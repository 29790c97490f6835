/*
 * Holds the commodity code used as a commodity query condition; its backing field starts as an
 * empty string, not null.
 */
namespace SaleService.VO
{
    /// <summary>
    /// 商品查询条件VO类
    /// </summary>
    public class CommodityInfoQueryConditionVO
    {
        public CommodityInfoQueryConditionVO() { }

        /// <summary>
        /// 商品代码
        /// </summary>
        private string commodityID = string.Empty;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            set { commodityID = value; }
            get { return commodityID; }
        }

    }
}
