/*
 * Holds the three string values of a purchase condition: plan ID, commodity code and quantity.
 * Each is backed by a private field initialised to an empty string, so an unset property reads as
 * empty rather than null.
 */
namespace SaleService.VO.SaleOperateVO
{
    public class SalePurchaseConditionVO
    {
        /// <summary>
        /// 委托计划编号
        /// </summary>
        public string TrustPlanID
        {
            get { return this.TPI; }
            set { this.TPI = value; }
        }

        /// <summary>
        /// 品种代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }

        /// <summary>
        /// 收购数量
        /// </summary>
        public string SaleQty
        {
            // SaleQty is backed by the field IQ and kept as text, with no numeric check here.
            get { return this.IQ; }
            set { this.IQ = value; }
        }


        #region ==============数据项==============
        /// <summary>
        /// 委托计划编号
        /// </summary>
        private string TPI = string.Empty;

        /// <summary>
        /// 品种代码
        /// </summary>
        private string COI = string.Empty;

        /// <summary>
        /// 收购数量
        /// </summary>
        private string IQ = string.Empty;
        #endregion

    }
}
