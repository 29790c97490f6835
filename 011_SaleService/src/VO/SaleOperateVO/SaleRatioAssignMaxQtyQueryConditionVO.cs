/*
 * Holds one AssignID string in a backing field that starts as an empty string and keeps any
 * assigned value, null included.
 */
namespace SaleService.VO.SaleOperateVO
{
    public class SaleRatioAssignMaxQtyQueryConditionVO
    {
        private string AI = string.Empty;
        /// <summary>
        /// 比价分配ID
        /// </summary>
        public string AssignID
        {
            get
            {
                return AI;
            }
            set
            {
                AI = value;
            }
        }
    }
}
