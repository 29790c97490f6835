/*
 * Login reply in which eight private string fields hold the reply values as text. They have no
 * setters here, so they are filled from outside the class. Read-only properties expose them, and
 * only SessionID converts its value, to a long through ConvertType.StrToLong. ToString writes
 * RETCODE, MESSAGE and the eight fields as tags named after the fields.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;

namespace SYSCommon.VO.ProtocolVO.CommonResultVO
{
    public class LogonRepResultVO : ResultVO
    {
        /// <summary>
        /// IWF产生的有效期15分钟的sessionId
        /// </summary>
        private string SI;

        /// <summary>
        /// 登录的模块代码
        /// </summary>
        private string SYI;

        /// <summary>
        /// 登录来源
        /// </summary>
        private string FLT;

        /// <summary>
        /// 上次登录时间
        /// </summary>
        private string LT;

        /// <summary>
        /// 上次登录IP
        /// </summary>
        private string LIP;

        /// <summary>
        /// 是否要修改登录密码
        /// </summary>
        private string CPWD;

        /// <summary>
        /// 是否要修改资金密码
        /// </summary>
        private string CFPWD;

        /// <summary>
        /// 用户身份类型
        /// </summary>
        private string TYPE;

        /// <summary>
        /// Parsed on every read and not cached. Whatever happens with a non-numeric SI is decided
        /// by ConvertType.StrToLong.
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
        }

        public string ModuleID
        {
            get { return SYI; }
        }

        public string FromLogonType
        {
            get { return FLT; }
        }

        public string LastTime
        {
            get { return LT; }
        }

        public string LastIP
        {
            get { return LIP; }
        }

        /// <summary>
        /// ChgPWD and ChgFundPWD return the raw flag strings; this class does not turn them into
        /// booleans.
        /// </summary>
        public string ChgPWD
        {
            get { return CPWD; }
        }

        public string ChgFundPWD
        {
            get { return CFPWD; }
        }

        public string IdentityType
        {
            get { return TYPE; }
        }

        /// <summary>
        /// SI is written as received, not as the parsed SessionID, so a value StrToLong cannot read
        /// still appears here. Null fields leave empty tag pairs.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<RETCODE>" + this.RETCODE + "</RETCODE>");
            builder.Append("<MESSAGE>" + this.MESSAGE + "</MESSAGE>");
            builder.Append("<SI>" + this.SI + "</SI>");
            builder.Append("<SYI>" + this.SYI + "</SYI>");
            builder.Append("<FLT>" + this.FLT + "</FLT>");
            builder.Append("<LT>" + this.LT + "</LT>");
            builder.Append("<LIP>" + this.LIP + "</LIP>");
            builder.Append("<CPWD>" + this.CPWD + "</CPWD>");
            builder.Append("<CFPWD>" + this.CFPWD + "</CFPWD>");
            builder.Append("<TYPE>" + this.TYPE + "</TYPE>");
            return builder.ToString();
        }
    }
}
