/*
 * Holds the DeliveryApplyID and SelectNo strings that SaleSubmitNumService copies into its submit
 * request; both start as empty strings.
 */
namespace SaleService.VO.SaleOperateVO
{
    public class SaleSubmitNumConditionVO
    {
        private string DAI = string.Empty;
        /// <summary>
        /// 交收申请ID
        /// </summary>
        public string DeliveryApplyID
        {
            get
            {
                return DAI;
            }
            set
            {
                DAI = value;
            }
        }
        /// <summary>
        /// This backs SelectNo. Like DAI, it starts empty and stores whatever is assigned, null
        /// included.
        /// </summary>
        private string N = string.Empty;
        /// <summary>
        /// 胜出号
        /// </summary>
        public string SelectNo
        {
            get
            {
                return N;
            }
            set
            {
                N = value;
            }
        }
    }
}
