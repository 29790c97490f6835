namespace BillService.VO
{
    /// <summary>
    /// 分页查询条件: the page, page size and sort of the paged bill queries
    /// </summary>
    public class PageConditionVO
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

        private string sortFiled = string.Empty;

        /// <summary>
        /// 排序字段
        /// </summary>
        public string SortFiled
        {
            get { return sortFiled; }
            set { sortFiled = value; }
        }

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
