/*
 * Builds a payment request that names one delivery application number within a user session, and
 * pairs it with a new PaymentResponseVO. The application number and the session are longs held as
 * decimal strings. ToString writes the protocol header and then the U, SI and DN tags.
 */
namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class PaymentRequestVO : CommunicateInterface.Zenvovel.VO.XmlVO.RequestVO
    {
        private string U;
        /// <summary>
        /// This DN is exposed as DeliveryApplyID here, while DeliveryWithDrawRequestVO exposes its
        /// DN field as DeliveryNO.
        /// </summary>
        private string DN;
        private string SI;

        public override string ToString()
        {
            System.Text.StringBuilder sb_Values = new System.Text.StringBuilder();
            sb_Values.Append("##########" + protocolName + "##########\r\n");
            sb_Values.Append("<U>" + U + "</U>");
            sb_Values.Append("<SI>" + SI + "</SI>");
            // DN is written last, after the session tag.
            sb_Values.Append("<DN>" + DN + "</DN>");
            return sb_Values.ToString();
        }

        override public CommunicateInterface.Zenvovel.VO.XmlVO.ResponseVO GetResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.PaymentResponseVO();
        }

        override public bool IsSafeCommunicateUrl()
        {
            return true;
        }

        override protected void SetProtocolName()
        {
            // The enum member payment becomes the header text that ToString writes.
            protocolName = EProtocolName.payment.ToString();
        }
        /// <summary>
        /// 【U】 用户ID，字符串 M A R 32 用户在交易系统中的唯一标识，用户登录成功后会返回一个用户ID。
        /// </summary>
        public string UserID
        {
            set { U = value; }
            get { return U; }
        }
        /// <summary>
        /// 【DN】交货申请编号，64位长整数 M A R 22 
        /// </summary>
        public long DeliveryApplyID
        {
            // Setting 7001 stores "7001", and reading it back parses that text through StrToLong.
            set { DN = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(DN); }
        }
        /// <summary>
        /// 【SI】会话编号，64位整数 M A R 22 登录成功后获 得的SessionId。
        /// </summary>
        public long SessionID
        {
            set { SI = value.ToString(); }
            get { return UtilCommon.ConvertType.StrToLong(SI); }
        }
    }
}
