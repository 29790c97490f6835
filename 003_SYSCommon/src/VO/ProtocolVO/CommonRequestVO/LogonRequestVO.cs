/*
 * Request for the logon protocol: user ID, password, key code, random key, trace ID, logon type
 * and encrypted check code, held in U, P, KC, RK, TI, LT and EC. Password is the only property
 * that transforms its input, storing DESCrypt.Encrypt of the value; the others keep what they are
 * given. GetResponseVO pairs the request with LogonResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using SYSCommon.VO.CommonVO;
using SYSCommon.Enum;

namespace SYSCommon.VO.ProtocolVO.CommonRequestVO
{
    public class LogonRequestVO : RequestVO
    {
		public LogonRequestVO()
		{
		}

        /// <summary>
        /// 交易商账号
        /// </summary>
        private string U;

        /// <summary>
        /// 密码
        /// </summary>
        private string P;

        /// <summary>
        /// 密钥
        /// </summary>
        private string KC;

        /// <summary>
        /// 客户端的一个随机关键值
        /// </summary>
        private string RK;

        /// <summary>
        /// 登录跟踪码
        /// </summary>
        private string TI;

        /// <summary>
        /// 登录类型
        /// </summary>
        private string LT;

        /// <summary>
        /// 加密后的校验码
        /// </summary>
        private string EC;

        public override ResponseVO GetResponseVO()
        {
            return new LogonResponseVO();
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.logon.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append("##########" + this.protocolName + "##########\r\n");


            // Every field except P is written, each as a tag named after its field, so the
            // password is absent from this text.
            builder.Append("<U>" + this.U + "</U>");
            builder.Append("<KC>" + KC + "</KC>");
            builder.Append("<RK>" + this.RK + "</RK>");
            builder.Append("<TI>" + TI + "</TI>");
            builder.Append("<LT>" + LT + "</LT>");
            builder.Append("<EC>" + this.EC + "</EC>");
            return builder.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        public string Password
        {
            get { return P; }
            // The getter returns the encrypted text. Assigning it back would encrypt it a second
            // time.
            set { P = DESCrypt.Encrypt(value); }
        }

        public string KeyCode
        {
            get { return KC; }
            set { KC = value; }
        }

        public string RandomKey
        {
            get { return RK; }
            set { RK = value; }
        }

        public string TraceID
        {
            get { return TI; }
            set { TI = value; }
        }

        public string LogonType
        {
            get { return LT; }
            set { LT = value; }
        }

        /// <summary>
        /// Kept exactly as supplied. This class does not compute or check the code.
        /// </summary>
        public string EncryptCode
        {
            get { return EC; }
            set { EC = value; }
        }
    }
}
