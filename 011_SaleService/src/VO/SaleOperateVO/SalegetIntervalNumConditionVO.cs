/*
 * Holds one delivery application ID in a string property whose backing field starts as an empty
 * string, so an unset value reads as empty.
 */
namespace SaleService.VO.SaleOperateVO
{
    public class SalegetIntervalNumConditionVO
    {
        /// <summary>
        /// 交收申请编号
        /// </summary>
        public string DeliveryApplyID
        {
            get { return this.DAI; }
            set { this.DAI = value; }
        }


        #region ==============数据项==============
        /// <summary>
        /// 交收申请编号
        /// </summary>
        private string DAI = string.Empty;


        #endregion
    }
}
