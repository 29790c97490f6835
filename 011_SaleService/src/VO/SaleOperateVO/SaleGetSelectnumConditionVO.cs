/*
 * Holds a single delivery application identifier as a string that defaults to empty.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 获取交收申请代码条件VO
    /// </summary>
    public class SaleGetSelectnumConditionVO
    {
        /// <summary>
        /// 设置或获取交收申请代码
        /// </summary>
        public string DeliveryApplyID
        {
            get { return this.DAI; }
            set { this.DAI = value; }
        }

        private string DAI = string.Empty;
    }
}
