/*
 * Time synchronisation reply holding market time, date, trading day and a sequence number as
 * strings; unlike the other response classes here, every property has a setter, so the object can
 * be filled or changed through properties.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 时间同步应答报文
    /// </summary>
    public class SysTimeResponseResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 市场时间
        /// </summary>
        private string CU_T;
        /// <summary>
        /// 市场时间
        /// </summary>
        public string CurrentTime
        {
            get { return CU_T; }
            // Time, date and trading day are stored and returned as plain text with no format
            // check.
            set { CU_T = value; }
        }
        /// <summary>
        /// 日期
        /// </summary>
        private string CU_D;
        /// <summary>
        /// 日期
        /// </summary>
        public string CurrentDate
        {
            get { return CU_D; }
            set { CU_D = value; }
        }
        /// <summary>
        /// 交易日
        /// </summary>
        private string DAY;
        /// <summary>
        /// 交易日
        /// </summary>
        public string TradeDay
        {
            get { return DAY; }
            set { DAY = value; }
        }
        /// <summary>
        /// 交易序号
        /// </summary>
        private string NUM;
        /// <summary>
        /// 交易序号
        /// </summary>
        public long Number
        {
            get { return ConvertType.StrToLong(NUM); }
            // The setter stores the long as decimal text, so a value written here comes back
            // through StrToLong on the next read.
            set { NUM = value.ToString(); }
        }
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Only the four own fields are printed; the inherited RETCODE and MESSAGE are left out
            // of this dump.
            StringBuilder sb = new StringBuilder();
            sb.Append("<CU_T>" + this.CU_T + "</CU_T>");
            sb.Append("<CU_D>" + this.CU_D + "</CU_D>");
            sb.Append("<DAY>" + this.DAY + "</DAY>");
            sb.Append("<NUM>" + this.NUM + "</NUM>");
            return sb.ToString();
        }
    }
}
