/*
 * Adds a total record count to the return code and message; ConditionOrderQueryResultVO and
 * PendingQueryResultVO inherit it.
 */
using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 带记录总数的查询结果
    /// </summary>
    public class RecordCountResultVO : RetResultVO
    {
        private string TTLREC; //总记录数

        /// <summary>
        /// 总记录数
        /// </summary>
        public long TotalRecord
        {
            // Missing or empty text gives 0, and unreadable text gives -1, so "abc" gives -1.
            get { return ConvertType.StrToLong(this.TTLREC); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<TTLREC>" + this.TTLREC + "</TTLREC>");
            return sb.ToString();
        }
    }
}
