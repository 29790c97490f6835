/*
 * Carries the order number that OrderWithDrawService copies into a withdrawal request; the value
 * is stored and returned unchanged.
 */
namespace SaleService.VO
{
    /// <summary>
    /// 委托撤单查询数据VO
    /// </summary>
    public class OrderWithDrawConditionVO
    {
        /// <summary>
        /// 委托单ID
        /// </summary>
        private string ON;
        public string OrderNo
        {
            get { return ON; }
            set { ON = value; }
        }
    }
}
