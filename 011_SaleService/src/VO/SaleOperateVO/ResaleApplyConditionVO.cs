/*
 * Carries the two string values of a resale application condition, each backed by a private field
 * that starts as an empty string.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 转售申报条件
    /// </summary>
    public class ResaleApplyConditionVO
    {
        /// <summary>
        /// 原始入库编号
        /// </summary>
        public string SalePlanID
        {
            get { return this.IPI; }
            set { this.IPI = value; }
        }

        /// <summary>
        /// 转售数量
        /// </summary>
        public string ApplyQty
        {
            get { return this.AQ; }
            set { this.AQ = value; }
        }

        #region ==============数据项==============
        /// <summary>
        /// 入库编号
        /// </summary>
        private string IPI = string.Empty;

        /// <summary>
        /// Backs ApplyQty. The quantity is held as a string, so no number parsing happens here.
        /// </summary>
        private string AQ = string.Empty;
        #endregion

    }
}
