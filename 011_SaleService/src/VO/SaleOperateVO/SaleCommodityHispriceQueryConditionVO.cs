namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 报价查询条件VO类
    /// </summary>
    public class SaleCommodityHispriceQueryConditionVO
    {
        /// <summary>
        /// All four fields are plain strings defaulting to empty, so the direction flag and record
        /// count are never parsed or range-checked here.
        /// </summary>
        public SaleCommodityHispriceQueryConditionVO() { }
        
        /// <summary>
        /// 商品代码
        /// </summary>
        private string COI  = string.Empty;
        /// <summary>
        /// 商品代码
        /// </summary>
        public string Commodity
        {
            set { COI = value; }
            get { return COI; }
        }

        /// <summary>
        /// 起始时间，可选
        /// </summary>
        private string SD  = string.Empty;
        /// <summary>
        /// 起始时间，可选
        /// </summary>
        public string StartTime
        {
            set { SD = value; }
            get { return SD; }
        }

        /// <summary>
        /// 2:start为结束时间，几个结果；其它：start为起始时间，count个结果
        /// </summary>
        private string BF  = string.Empty;
        /// <summary>
        /// 2:start为结束时间，几个结果；其它：start为起始时间，count个结果
        /// </summary>
        public string Direction
        {
            // Only the value "2" changes the meaning of the start time, per the field comment;
            // this class does not enforce that.
            set { BF = value; }
            get { return BF; }
        }

        /// <summary>
        /// 要查多少个记录( <100)
        /// </summary>
        private string CNT = string.Empty;
        /// <summary>
        /// 要查多少个记录( <100)
        /// </summary>
        public string RecordCount
        {
            // The limit below 100 comes from the field comment only; the setter accepts any
            // string, including a non-numeric one.
            set { CNT = value; }
            get { return CNT; }
        }

    }
}
