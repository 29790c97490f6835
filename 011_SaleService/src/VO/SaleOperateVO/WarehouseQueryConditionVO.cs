/*
 * Holds the commodity code for a warehouse query in one string property. Its backing field starts
 * empty, so an unset code reads as an empty string rather than null.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 仓库查询条件
    /// </summary>
    public class WarehouseQueryConditionVO
    {
        /// <summary>
        /// 品种代码
        /// </summary>
        public string CommodityID
        {
            get { return this.COI; }
            set { this.COI = value; }
        }
        
        #region ==============数据项==============
        /// <summary>
        /// 品种代码
        /// </summary>
        private string COI = string.Empty;
        #endregion

    }
}
