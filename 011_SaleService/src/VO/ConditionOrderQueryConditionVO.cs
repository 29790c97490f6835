/*
 * Carries the parameters of a condition-order query: customer, buy or sell direction, order
 * number, commodity, session, paging, sorting, version and status filters. Each public property
 * reads and writes one private field with no checks. Several field names differ from their
 * property names: SE_F backs OrderType, ORDER_S backs OrderStatus, CONTYPE backs ConditionType, UT
 * backs UpdateTime and PAGENUM backs CurPageNumber.
 */
namespace SaleService.VO
{
    /// <summary>
    /// 条件单查询条件信息实体
    /// </summary>
    public class ConditionOrderQueryConditionVO
    {
        #region 属性

        /// <summary>
        /// The fields have no initialisers, so strings start as null and numbers as 0 until set.
        /// </summary>
        string CUSTOMER_ID;
        short  BUY_SELL;
        long ORDER_NO;
        string COMMODITY_ID;
        long SESSION_ID;
        /// <summary>
        /// STARTNUM and RECCNT, exposed as StartNum and RecordCount, together with PAGENUM describe
        /// the page to fetch. Nothing here checks that they agree or are positive.
        /// </summary>
        int STARTNUM;
        int RECCNT;
        string SORTFLD;
        short ISDESC;
        /// <summary>
        /// UT is exposed as UpdateTime, although its summary calls it a version number.
        /// </summary>
        long UT;
        short SE_F;
        string ORDER_S;
        short CONTYPE;
        int PAGENUM;

        /// <summary>
        /// 用户ID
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
        ///  查询方式
        /// </summary>
        public short OrderType
        {
            // OrderType reads and writes the SE_F field.
            get { return SE_F; }
            set { SE_F = value; }
        }

        /// <summary>
        /// 订单状态
        /// </summary>
        public string OrderStatus
        {
            get { return ORDER_S; }
            set { ORDER_S = value; }
        }

        /// <summary>
        /// 触发条件类型
        /// </summary>
        public short ConditionType
        {
            // ConditionType reads and writes the CONTYPE field.
            get { return CONTYPE; }
            set { CONTYPE = value; }
        }

        /// <summary>
        /// 订单号
        /// </summary>
        public long OrderNO
        {
            get { return ORDER_NO; }
            set { ORDER_NO = value; }
        }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }

        /// <summary>
        /// 会话ID
        /// </summary>
        public long SessionID
        {
            get { return SESSION_ID; }
            set { SESSION_ID = value; }
        }

        /// <summary>
        /// 查询开始行数
        /// </summary>
        public int StartNum
        {
            get { return STARTNUM; }
            set { STARTNUM = value; }
        }

        /// <summary>
        /// 查询记录数
        /// </summary>
        public int RecordCount
        {
            get { return RECCNT; }
            set { RECCNT = value; }
        }

        /// <summary>
        /// 排序字段名称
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
        /// 版本号
        /// </summary>
        public long UpdateTime
        {
            get { return UT; }
            set { UT = value; }
        }

        /// <summary>
        /// 当前页号
        /// </summary>
        public int CurPageNumber
        {
            // CurPageNumber reads and writes the PAGENUM field.
            get { return PAGENUM; }
            set { PAGENUM = value; }
        }
        #endregion
    }
}
