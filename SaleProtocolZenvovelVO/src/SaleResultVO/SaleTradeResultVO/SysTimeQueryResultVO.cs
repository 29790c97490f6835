/*
 * Holds a check number and a server time as text, and returns both unparsed, so any comparison or
 * time conversion is left to the caller.
 */
using System.Text;

namespace SaleProtocol.Zenvovel.VO.SaleResultVO.SaleTradeResultVO
{
    /// <summary>
    /// 系统时间查询结果
    /// </summary>
    public class SysTimeQueryResultVO : RetResultVO
    {
        private string NUM; //校验序号
        private string CT; //服务器时间

        /// <summary>
        /// 校验序号
        /// </summary>
        public string Number
        {
            get { return this.NUM; }
        }

        /// <summary>
        /// 服务器时间
        /// </summary>
        public string SysTime
        {
            get { return this.CT; }
        }

        /// <summary>
        /// Appends NUM before CT after the RETCODE and MESSAGE text.
        /// </summary>
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder(base.ToString());
            sb.Append("<NUM>" + this.NUM + "</NUM>");
            sb.Append("<CT>" + this.CT + "</CT>");
            return sb.ToString();
        }
    }
}
