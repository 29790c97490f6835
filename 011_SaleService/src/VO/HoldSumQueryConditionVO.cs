/*
 * Holds the commodity code used as a holding-quantity query condition; it reads as an empty string
 * rather than null until assigned.
 */
namespace SaleService.VO
{
    /// <summary>
    /// 持仓量查询条件信息类
    /// </summary>
    public class HoldSumQueryConditionVO
    {
        private string commodityID = string.Empty;
        /// <summary>
        /// 构造方法
        /// </summary>
        public HoldSumQueryConditionVO()
        {
        }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string CommodityID
        {
            get { return commodityID; }
            set { commodityID = value; }
        }
    }
}
