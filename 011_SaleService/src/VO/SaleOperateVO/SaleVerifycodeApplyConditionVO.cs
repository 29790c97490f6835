/*
 * Holds the inputs of a verify-code application: CommodityID and WarehouseID. Both are plain
 * get/set strings that start empty rather than null and store any assigned value, null included,
 * unchanged.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 校验编码申报条件值类
    /// </summary>
    public class SaleVerifycodeApplyConditionVO
    {
        /// <summary>
        /// 商品编号
        /// </summary>
        private string COI = string.Empty;
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        /// <summary>
        /// 仓库编码
        /// </summary>       
        private string WI = string.Empty;
        public string WarehouseID
        {
            get { return WI; }
            set { WI = value; }
        }
    }
}
