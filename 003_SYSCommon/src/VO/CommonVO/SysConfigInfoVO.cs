/*
 * Plain holder for system configuration: the language, the current network index, the window icon,
 * a version string and a fund-pool map from string to string. Nothing here validates or derives
 * values. SysVersion starts empty and HtFundsPool starts as an empty dictionary, so callers can
 * fill the pool without a null check.
 */
using System.Drawing;
using System.Collections.Generic;
using SYSCommon.Enum;

namespace SYSCommon.VO.CommonVO
{
    /// <summary>
    /// 功能:系统配置信息VO
    /// </summary>
    public class SysConfigInfoVO
    {
        private ELanguageType sysLanguage;
        public ELanguageType SysLanguage
        {
            get { return sysLanguage; }
            set { sysLanguage = value; }
        }

        private int curNetwork;
        public int CurNetwork
        {
            get { return curNetwork; }
            set { curNetwork = value; }
        }

        private Icon sysIcon;
        public Icon SysIcon
        {
            get { return sysIcon; }
            set { sysIcon = value; }
        }

        /// <summary>
        /// 系统版本号
        /// </summary>
        private string sysVersion = string.Empty;
        public string SysVersion
        {
            get { return sysVersion; }
            set { sysVersion = value; }
        }

        /// <summary>
        /// 资金池
        /// </summary>
        private Dictionary<string, string> htFundsPool = new Dictionary<string, string>();
        /// <summary>
        /// The setter replaces the dictionary object. Assigning null makes later reads return null.
        /// </summary>
        public Dictionary<string, string> HtFundsPool
        {
            get { return htFundsPool; }
            set { htFundsPool = value; }
        }
    }
}
