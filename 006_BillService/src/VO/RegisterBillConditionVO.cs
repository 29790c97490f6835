/*
 * Names the one bill to be registered by its bill number, which is 0 until set.
 */
namespace BillService.VO
{
    /// <summary>
    /// 仓单注册条件
    /// </summary>
    public class RegisterBillConditionVO
    {
        private long billID;

        /// <summary>
        /// 仓单号
        /// </summary>
        public long BillID
        {
            get { return billID; }
            set { billID = value; }
        }
    }
}
