namespace BillService.VO
{
    /// <summary>
    /// 申请出库查询条件
    /// </summary>
    public class ApplyOutBillCoditionVO
    {
        private long currentPag;

        /// <summary>
        /// 请求页
        /// </summary>
        public long CurrentPag
        {
            get { return currentPag; }
            set { currentPag = value; }
        }

        private long pagNum;

        /// <summary>
        /// 每页个数
        /// </summary>
        public long PagNum
        {
            get { return pagNum; }
            set { pagNum = value; }
        }

        /// <summary>
        /// Starts as empty, not null, so an unset sort field is still a string.
        /// </summary>
        private string sortFiled = string.Empty;

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortFiled
        {
            get { return sortFiled; }
            set { sortFiled = value; }
        }

        /// <summary>
        /// Defaults to 0, which means ascending order.
        /// </summary>
        private short isAscDesc;

        /// <summary>
        /// 排序方式
        /// 0升序
        /// 1降序
        /// </summary>
        public short IsAscDesc
        {
            get { return isAscDesc; }
            set { isAscDesc = value; }
        }
    }
}
