namespace BillService.VO
{
    /// <summary>
    /// 拆单查询条件
    /// </summary>
    public class SpearateBillQueryConditonVO : PageConditionVO
    {
        private short billState;

        /// <summary>
        /// 拆单状态(1 已拆单 2 拆单申请 3 拆单失败)
        /// </summary>
        public short BillState
        {
            get { return billState; }
            set { billState = value; }
        }
    }
}
