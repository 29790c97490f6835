/*
 * Request for the change_funds_password protocol, built on RequestVO. Callers set the user ID,
 * session ID and old and new passwords. The password setters store the output of DESCrypt.Encrypt,
 * so the getters return encrypted text rather than what was assigned. GetResponseVO supplies the
 * matching ChangeFundPasswordResponseVO, and ToString renders a header with only U and SI.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using Crypt.Util;
using UtilCommon;
using System.Text;

namespace SYSCommon.VO.ProtocolVO.CommonRequestVO
{
    public class ChangeFundPasswordRequestVO : RequestVO
    {
        /// <summary>
        /// 交易商代码
        /// </summary>
        private string U;

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// sessionId
        /// </summary>
        private string SI;

        public long SessionID
        {
            // The session ID is held as the string SI. The setter formats the long and the getter
            // parses it back through ConvertType.StrToLong, for example 12345 to "12345" and back
            // to 12345.
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        /// <summary>
        /// 旧密码
        /// </summary>
        private string OP;

        public string OldPassword
        {
            get { return OP; }
            // Encrypts on every assignment, so writing the getter's result back stores an
            // encrypted form of already encrypted text.
            set { OP = DESCrypt.Encrypt(value); }
        }

        /// <summary>
        /// 新密码
        /// </summary>
        private string NP;

        public string NewPassword
        {
            get { return NP; }
            set { NP = DESCrypt.Encrypt(value); }
        }

        public override ResponseVO GetResponseVO()
        {
            return new ChangeFundPasswordResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.change_funds_password.ToString();
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            // The output has no old or new password, so logging it never includes the password
            // fields.
            builder.Append("##########" + this.protocolName + "##########\r\n");
            builder.Append("<U>" + this.U + "</U>");
            builder.Append("<SI>" + this.SI + "</SI>");
            return builder.ToString();
        }
    }
}
