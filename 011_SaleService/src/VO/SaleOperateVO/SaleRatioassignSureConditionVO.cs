/*
 * Holds an assignment ID and quantity as plain strings, each starting empty rather than null.
 */
namespace SaleService.VO.SaleOperateVO
{
    /// <summary>
    /// 量比配资JSON确认
    /// </summary>
    public class SaleRatioassignSureConditionVO
    {
        private string AI = string.Empty;
        /// <summary>
        /// 配资ID
        /// </summary>
        public string AssignID
        {
            get { return AI; }
            set { AI = value; }
        }

        private string AQ = string.Empty;
        /// <summary>
        /// 配资数量
        /// </summary>
        public string AssignQty
        {
            // The quantity stays a string; nothing here checks that it is numeric.
            get { return AQ; }
            set { AQ = value; }
        }
    }
}
