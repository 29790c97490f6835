/*
 * Extends ResultVO with the module code SYI, which starts empty and is exposed read-only as
 * SystemID. ToString prints RETCODE, MESSAGE and SYI as tag pairs.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;

namespace SYSCommon.VO.ProtocolVO.CommonResultVO
{
    public class CheckUserRepResultVO : ResultVO
    {
        /// <summary>
        /// 该连接的模块代码
        /// </summary>
        private string SYI = string.Empty;

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            builder.Append("<SYI>" + this.SYI + "</SYI>");
            return builder.ToString();
        }

        public string SystemID
        {
            get { return SYI; }
        }
    }
}
