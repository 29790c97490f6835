/*
 * Holds a single long OutBillID through a plain get/set property with no validation, so zero is
 * accepted.
 */
namespace BillService.VO
{
    /// <summary>
    /// 确认运费代垫条件
    /// </summary>
    public class ConfirmDispatchFeeConditionVO
    {
        private long outBillID;

        /// <summary>
        /// 出库通知单号
        /// </summary>
        public long OutBillID
        {
            get { return outBillID; }
            set { outBillID = value; }
        }
    }
}
