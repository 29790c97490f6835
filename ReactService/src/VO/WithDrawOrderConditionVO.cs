/*
 * Carries only the number of the order to withdraw; it stays 0 until set.
 */
namespace ReactService.VO
{
    /// <summary>
    /// 撤单条件
    /// </summary>
    public class WithDrawOrderConditionVO
    {
        private long orderNO;
        /// <summary>
        /// 委托单号
        /// </summary>
        public long OrderNO
        {
            get { return orderNO; }
            set { orderNO = value; }
        }
    }
}
