/*
 * Holds a logout_bill request made of user, BII and session strings, with LogoutBillResponseVO as
 * the reply type. ToString renders the strings as tags under a protocol header.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using BillProtocol.Zenvovel.VO.BillResponseVO;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    public class LogoutBillRequestVO : RequestVO
    {
        private string U;
        private string BII;
        private string SI;

        public override ResponseVO GetResponseVO()
        {
            return new LogoutBillResponseVO();
        }

        public override bool IsSafeCommunicateUrl() {
            return true; }

        protected override void SetProtocolName()
        {
            // Sets protocolName to "logout_bill", the enum member name.
            protocolName = EProtocolName.logout_bill.ToString();
        }

        public string UserID
        {
			get { return U; }
			set { U = value; }
		}

        public long BilID
		{
			get { return ConvertType.StrToLong(BII); }
			// Bill ID 9 is kept as "9", so ToString shows <BII>9</BII>.
			set { BII = value.ToString(); }
		}

		public long SessionID
		{
			get { return ConvertType.StrToLong(SI); }
			set { SI = value.ToString(); }
		}

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("##########" + protocolName + "##########" + "\r\n");
            // A user ID that was never set appends as an empty <U></U>.
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            sb.Append("<BII>" + BII + "</BII>");
            return sb.ToString();
        }
    }
}
