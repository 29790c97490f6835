/*
 * Carries one condition, the delivery application ID, which reads back as an empty string rather
 * than null until set.
 */
using UtilCommon;

namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 现货提货申请确认的查询条件VO
    /// </summary>
    public class SaleDeliverySureConditionVO
    {
        private string DAI = string.Empty;
        /// <summary>
        /// 申请代码
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
    }
}
