/*
 * Names the out-of-storage request to be cancelled by its application number alone, which stays 0
 * until set.
 */
namespace BillService.VO
{
    /// <summary>
    /// 撤销出库申请条件
    /// </summary>
    public class LogoutOutBillConditionVO
    {
        private long outBillID;

        /// <summary>
        /// 出库申请单号
        /// </summary>
        public long OutBillID
        {
            get { return outBillID; }
            set { outBillID = value; }
        }
    }
}
