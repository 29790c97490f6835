/*
 * Holds one CommodityID string in a backing field that starts empty and keeps any assigned value,
 * null included.
 */
namespace SaleService.VO.SaleOperateVO
{
    public class SaleWarehouseQueryConditionVO
    {
        private string COI = string.Empty;
        /// <summary>
        /// 品种代码
        /// </summary>
        public string CommodityID
        {
            get
            {
                return COI;
            }
            set
            {
                COI = value;
            }
        }
    }
}
