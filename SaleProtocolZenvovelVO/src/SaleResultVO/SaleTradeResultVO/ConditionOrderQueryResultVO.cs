using System.Text;
using UtilCommon;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 条件单查询结果
    /// </summary>
    public class ConditionOrderQueryResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        private string TTLREC; //总记录数

        /// <summary>
        /// 总记录数
        /// </summary>
        public long TotalRecord
        {
            get { return ConvertType.StrToLong(this.TTLREC); }
        }

        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<TTLREC>" + this.TTLREC + "</TTLREC>");
            return sb.ToString();
        }
    }
}
