/*
 * Holds the single input of a secondary-issue purchase cancellation: PurchaseID, which starts as
 * an empty string rather than null.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 二次发行撤销申购条件值类
    /// </summary>
    public class ResaleDeletepurchaseConditionVO
    {
        /// <summary>
        /// 申购单编号
        /// </summary>
        private string PI = string.Empty;
        public string PurchaseID
        {
            get { return PI; }
            set { PI = value; }
        }

    }
}
