/*
 * Holds the condition of a query for the quantity that may be ordered: commodity ID, side and
 * price. Side and price are stored as strings, written with ToString and parsed back through
 * ConvertType on every read, so each set and get goes through their text form.
 */
using UtilCommon;

namespace IssueService.VO
{
    /// <summary>
    /// 可委托数量查询条件
    /// </summary>
    public class OrderBuySellQtyQueryConditionVO
    {
        private string COI = string.Empty;
        private string BS = string.Empty;
        private string P = string.Empty;

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get { return ConvertType.StrToShort(BS); }
            set { BS = value.ToString(); }
        }

        /// <summary>
        /// 委托价格
        /// </summary>
        public double Price
        {
            get { return ConvertType.StrToDouble(P); }
            set { P = value.ToString(); }
        }
    }
}
