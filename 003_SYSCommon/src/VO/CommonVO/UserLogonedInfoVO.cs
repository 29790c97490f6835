/*
 * Stores the values a logon reply carries for one session: the session ID, module code, logon
 * source, previous logon time and IP, the two change-password flags and the list of subsystems.
 * Values are only stored; nothing here parses, checks or converts them.
 */
using System.Collections.Generic;

namespace SYSCommon.VO.CommonVO
{
    public class UserLogonedInfoVO
    {
        /// <summary>
        /// IWF产生的有效期15分钟的sessionId--返回报文字段 SI
        /// </summary>
        private long sessionID;

        /// <summary>
        /// A long defaulting to 0, so 0 is what callers read until a logon reply has been copied
        /// in.
        /// </summary>
        public long SessionID
        {
            get { return sessionID; }
            set { sessionID = value; }
        }

        /// <summary>
        /// 登录的模块代码--返回报文字段SYI
        /// </summary>
        private string moduleID = string.Empty;

        public string ModuleID
        {
            get { return moduleID; }
            set { moduleID = value; }
        }

        /// <summary>
        /// 登录来源--返回报文字段FLT
        /// </summary>
        private string fromLogonType = string.Empty;

        public string FromLogonType
        {
            get { return fromLogonType; }
            set { fromLogonType = value; }
        }

        /// <summary>
        /// 上次登录时间--返回报文字段LT
        /// </summary>
        private string lastTime = string.Empty;

        /// <summary>
        /// Kept as the reply's text. It is not parsed into a date, so any formatting is up to the
        /// reader.
        /// </summary>
        public string LastTime
        {
            get { return lastTime; }
            set { lastTime = value; }
        }

        /// <summary>
        /// 上次登录IP--返回报文字段LIP
        /// </summary>
        private string lastIP = string.Empty;

        public string LastIP
        {
            get { return lastIP; }
            set { lastIP = value; }
        }

        /// <summary>
        /// 是否要修改登录密码--返回报文字段CPWD
        /// </summary>
        private string chgPWD = string.Empty;

        /// <summary>
        /// Also kept as text. Which values mean "must change" is not decided in this class; callers
        /// compare the string themselves.
        /// </summary>
        public string ChgPWD
        {
            get { return chgPWD; }
            set { chgPWD = value; }
        }

        /// <summary>
        /// 是否要修改资金密码--返回报文字段CFPWD
        /// </summary>
        private string chgFundPWD = string.Empty;

        public string ChgFundPWD
        {
            get { return chgFundPWD; }
            set { chgFundPWD = value; }
        }

        /// <summary>
        /// 子系统列表--返回报文字段SYSNO
        /// </summary>
        private List<string> sysNOList = new List<string>();

        /// <summary>
        /// Starts as an empty list, so callers can add to it or iterate it before any logon. The
        /// setter can replace it, including with null.
        /// </summary>
        public List<string> SysNOList
        {
            get { return sysNOList; }
            set { sysNOList = value; }
        }
    }
}
