/*
 * Request for the check_userinfo protocol. It carries the user ID, session ID, system module code,
 * source and target logon types and an encrypted check code in the fields U, SI, SYI, FLT, LT and
 * EC. The public properties map one to one onto those fields with no conversion, except SessionID,
 * which is held as a string. GetResponseVO pairs the request with CheckUserResponseVO.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.XmlVO;
using SYSCommon.VO.ProtocolVO.CommonResponseVO;
using SYSCommon.VO.CommonVO;
using UtilCommon;
using SYSCommon.Enum;

namespace SYSCommon.VO.ProtocolVO.CommonRequestVO
{
    public class CheckUserRequestVO : RequestVO
    {
		public CheckUserRequestVO()
		{
		}

        /// <summary>
        /// 交易商代码
        /// </summary>
        private string U;

        /// <summary>
        /// sessionId
        /// </summary>
        private string SI;

        /// <summary>
        /// 登录系统的模块代码源登录系统的模块
        /// </summary>
        private string SYI;

        /// <summary>
        /// 源登录系统的来源类型
        /// </summary>
        private string FLT;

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
            return new CheckUserResponseVO();
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.check_userinfo.ToString();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public string UserID
        {
            get { return U; }
            set { U = value; }
        }

        /// <summary>
        /// The long is stored as its decimal text in SI and parsed back with ConvertType.StrToLong,
        /// so 987 becomes "987" and reads back as 987.
        /// </summary>
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public string SystemID
        {
            get { return SYI; }
            set { SYI = value; }
        }

        /// <summary>
        /// SourceLogonType writes FLT and TargetLogonType writes LT, so the property names, not the
        /// field names, say which side each type describes.
        /// </summary>
        public string SourceLogonType
        {
            get { return FLT; }
            set { FLT = value; }
        }

        public string TargetLogonType
        {
            get { return LT; }
            set { LT = value; }
        }

        /// <summary>
        /// Stored as given. Producing the encrypted check code is the caller's job, unlike the
        /// password properties on other requests, which encrypt inside their setters.
        /// </summary>
        public string EncryptCode
        {
            get { return EC; }
            set { EC = value; }
        }
      

        /// <summary>
        /// Writes every field except EC, each wrapped in a tag named after its field.
        /// </summary>
        public override string ToString()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();

            builder.Append("##########" + this.protocolName + "##########\r\n");


            builder.Append("<U>" + this.U + "</U>");
            builder.Append("<SI>" + this.SI + "</SI>");
            builder.Append("<SYI>" + this.SYI + "</SYI>");
            builder.Append("<FLT>" + this.FLT + "</FLT>");
            builder.Append("<LT>" + this.LT + "</LT>");
            return builder.ToString();
        }
    }
}
