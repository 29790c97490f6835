/*
 * Filters and pages a conditional-order query. Customer, direction, order type, status, condition
 * type, order number and commodity narrow the result, while start row, rows per page, sort field,
 * descending flag, update time and page number shape the page that comes back. Strings start empty
 * and numbers at zero, so a filter left unset reads as an empty string or 0.
 */
namespace IssueService.VO
{
    /// <summary>
    /// 条件单查询条件
    /// </summary>
    public class ConditionOrderQueryConditionVO
    {
        private string CUSTOMER_ID = string.Empty;
        private short BUY_SELL;
        /// <summary>
        /// SE_F backs OrderType.
        /// </summary>
        private short SE_F;
        /// <summary>
        /// The status filter is a string, while the other coded filters here are shorts.
        /// </summary>
        private string ORDER_S = string.Empty;
        private short CONTYPE;
        /// <summary>
        /// ORDER_NO backs OrderNO, a single long, unlike the revoke condition, which takes a list
        /// of order numbers.
        /// </summary>
        private long ORDER_NO;
        private string COMMODITY_ID = string.Empty;
        /// <summary>
        /// Paging here uses a start row and a row count, both ints, whereas the bill queries page
        /// by a long page number and page size.
        /// </summary>
        private int STARTNUM;
        private int RECCNT;
        private string SORTFLD = string.Empty;
        /// <summary>
        /// A short flag; the values it takes are not defined in this class.
        /// </summary>
        private short ISDESC;
        /// <summary>
        /// UT backs UpdateTime, held as a long with no unit defined here.
        /// </summary>
        private long UT;
        private int PAGENUM;

        /// <summary>
        /// 客户代码
        /// </summary>
        public string CustomerID
        {
            get { return CUSTOMER_ID; }
            set { CUSTOMER_ID = value; }
        }

        /// <summary>
        /// 买卖方向
        /// </summary>
        public short BuySell
        {
            get { return BUY_SELL; }
            set { BUY_SELL = value; }
        }

        /// <summary>
        /// 订单类型
        /// </summary>
        public short OrderType
        {
            get { return SE_F; }
            set { SE_F = value; }
        }

        /// <summary>
        /// 条件单状态
        /// </summary>
        public string OrderStatus
        {
            get { return ORDER_S; }
            set { ORDER_S = value; }
        }

        /// <summary>
        /// 条件类型
        /// </summary>
        public short ConditionType
        {
            get { return CONTYPE; }
            set { CONTYPE = value; }
        }

        /// <summary>
        /// 条件单号
        /// </summary>
        public long OrderNO
        {
            get { return ORDER_NO; }
            set { ORDER_NO = value; }
        }

        /// <summary>
        /// 商品代码
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }

        /// <summary>
        /// 起始行
        /// </summary>
        public int StartNum
        {
            get { return STARTNUM; }
            set { STARTNUM = value; }
        }

        /// <summary>
        /// 每页行数
        /// </summary>
        public int RecordCount
        {
            get { return RECCNT; }
            set { RECCNT = value; }
        }

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortField
        {
            get { return SORTFLD; }
            set { SORTFLD = value; }
        }

        /// <summary>
        /// 是否降序
        /// </summary>
        public short IsDesc
        {
            get { return ISDESC; }
            set { ISDESC = value; }
        }

        /// <summary>
        /// 更新时间
        /// </summary>
        public long UpdateTime
        {
            get { return UT; }
            set { UT = value; }
        }

        /// <summary>
        /// 当前页号，0表示刷新
        /// </summary>
        public int CurPageNumber
        {
            get { return PAGENUM; }
            set { PAGENUM = value; }
        }
    }
}
