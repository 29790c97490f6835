/*
 * Extends ResultVO with the address field IP, which starts empty and is exposed read-only as
 * IpAdress. ToString prints RETCODE, MESSAGE and IP as tags.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SYSCommon.VO.ProtocolVO.CommonResultVO
{
    public class GetFrontendIpRepResultVO : ResultVO
    {
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            builder.Append("<IP>" + this.IP + "</IP>");
            return builder.ToString();
        }

        /// <summary>
        /// 前台的网络地址
        /// </summary>
        private string IP = string.Empty;
        public string IpAdress
        {
            get { return IP; }
        }
    }
}
