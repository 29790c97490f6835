/*
 * Keeps RecordCount as a string: setting 500 stores "500", and the getter converts it back with
 * ConvertType.StrToLong. RECCNT is null until first set.
 */
using UtilCommon;

namespace SaleService.VO
{
    /// <summary>
    ///成交单明细查询条件
    /// </summary>
    public class TradeDetailQueryConditionVO
    {
        private string RECCNT;
        /// <summary>
        /// 结果集大小
        /// </summary>
        public long RecordCount
        {
            get
            {
                return ConvertType.StrToLong(RECCNT);
            }
            set
            {
                RECCNT = value.ToString();
            }
        }
    }
}
