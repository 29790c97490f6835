/*
 * Holds a warehouse ID, start and end sequence numbers and a delivery-application ID, all as
 * strings.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// Every field starts as an empty string, so unset properties read empty, not null.
    /// </summary>
    public class SalegetLabelledConditionVO
    {
        private string WI = string.Empty;
        /// <summary>
        /// 仓库ID
        /// </summary>
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }

        private string SN = string.Empty;
        /// <summary>
        /// 开始序号
        /// </summary>
        public string StartNO
        {
            get { return SN; }
            set { SN = value; }
        }

        /// <summary>
        /// EndNO is not compared with StartNO here, so no ordering between them is enforced.
        /// </summary>
        private string EN = string.Empty;
        /// <summary>
        /// 截止序号
        /// </summary>
        public string EndNO
        {
            get { return EN; }
            set { EN = value; }
        }

        private string DAI = string.Empty;
        /// <summary>
        /// 交收申请ID
        /// </summary>
        public string DeliveryApplyID
        {
            get { return DAI; }
            set { DAI = value; }
        }
    }
}
