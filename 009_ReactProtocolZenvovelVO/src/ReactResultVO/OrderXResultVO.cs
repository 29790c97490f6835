/*
 * Buy order placement response: the inherited return code and message plus TR, exposed as a long
 * named ElapsedTime.
 */
using System.Linq;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactResultVO
{
    /// <summary>
    /// 买订单下单响应报文
    /// </summary>
    public class OrderXResultVO : CommunicateInterface.Zenvovel.VO.XmlVO.ResultVO
    {
        /// <summary>
        /// 报价时间
        /// </summary>
        private string TR;
        /// <summary>
        /// 报价时间
        /// </summary>
        public long ElapsedTime
        {
            // TR, documented as quote time, is converted with the one-argument StrToLong on each
            // access; there is no setter.
            get { return ConvertType.StrToLong(TR); }
        }
        /// <summary>
        /// 调试用
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // TR is printed unconverted after RETCODE and MESSAGE.
            StringBuilder sb = new StringBuilder();
            sb.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            sb.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            sb.Append("<TR>" + this.TR + "</TR>");
            return sb.ToString();
        }
    }
}
