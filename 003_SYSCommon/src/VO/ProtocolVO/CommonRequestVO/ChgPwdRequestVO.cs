/*
 * Request for the change_user_password protocol, in the same shape as the fund password request:
 * user ID, old and new password, and session ID. OldPassword and NewPassword store
 * DESCrypt.Encrypt of the assigned value, so reading them back returns encrypted text.
 * GetResponseVO pairs the request with ChgPwdResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using Crypt.Util;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using UtilCommon;

namespace SYSCommon.VO.ProtocolVO.CommonRequestVO
{
    public class ChgPwdRequestVO : RequestVO
    {
		public ChgPwdRequestVO()
		{
		}

        /// <summary>
        /// 交易商代码
        /// </summary>
        private string U;

        /// <summary>
        /// 原密码
        /// </summary>
        private string OP;

        /// <summary>
        /// 新密码
        /// </summary>
        private string NP;

        /// <summary>
        /// sessionId
        /// </summary>
        private string SI;

        public override ResponseVO GetResponseVO()
        {
            return new ChgPwdResponseVO();
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.change_user_password.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        /// <summary>
        /// Writes only the protocol header, U and SI, so neither stored password appears in the
        /// text.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append("##########" + this.protocolName + "##########\r\n");
            builder.Append("<U>" + this.U + "</U>");
            builder.Append("<SI>" + this.SI + "</SI>");
            return builder.ToString();
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        public string OldPassword
        {
            get { return OP; }
            // Each assignment encrypts again. Copying this getter's result into another request's
            // setter therefore stores an encrypted form of already encrypted text.
            set { OP = DESCrypt.Encrypt(value); }
        }

        public string NewPassword
        {
            get { return NP; }
            set { NP = DESCrypt.Encrypt(value); }
        }

        /// <summary>
        /// Held as text in SI. The getter parses it with ConvertType.StrToLong, so 42 round-trips
        /// as "42" and then 42.
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }
    }
}
