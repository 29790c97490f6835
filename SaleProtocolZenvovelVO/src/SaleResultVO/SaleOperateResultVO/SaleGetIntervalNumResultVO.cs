/*
 * Holds the start and end numbers of an interval as text, and returns them exactly as received, so
 * leading zeros are kept.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleOperateResultVO
{
    /// <summary>
    /// 取号码区间结果
    /// </summary>
    public class SaleGetIntervalNumResultVO : RetResultVO
    {
        private string SN; //起始号码
        private string EN; //结束号码

        /// <summary>
        /// 起始号码
        /// </summary>
        public string StartNO
        {
            get { return this.SN; }
        }

        /// <summary>
        /// 结束号码
        /// </summary>
        public string EndNO
        {
            get { return this.EN; }
        }

        /// <summary>
        /// Appends SN before EN after the RETCODE and MESSAGE text, so the interval reads start
        /// first when the result is printed or logged.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<SN>" + this.SN + "</SN>");
            sb.Append("<EN>" + this.EN + "</EN>");
            return sb.ToString();
        }
    }
}
