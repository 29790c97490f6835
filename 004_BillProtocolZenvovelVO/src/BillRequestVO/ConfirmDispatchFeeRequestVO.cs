/*
 * Holds a confirm_dispatchfee request made of a user, an OAI value and a session, keeping all
 * three as strings, and supplies a ConfirmDispatchFeeResponseVO for the reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using BillProtocol.Zenvovel.VO.BillResponseVO;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    public class ConfirmDispatchFeeRequestVO : RequestVO
    {
        private string U;
        private string OAI;
        private string SI;

        public override ResponseVO GetResponseVO()
        {
            return new ConfirmDispatchFeeResponseVO();
        }

        public override bool IsSafeCommunicateUrl() {
            return true; }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.confirm_dispatchfee.ToString();
        }

        public string UserID
        {
			get { return U; }
			set { U = value; }
		}

        public long OutBillID
		{
			get { return ConvertType.StrToLong(OAI); }
			// OutBillID is stored as its decimal text, so 42 becomes "42" and appears as
			// <OAI>42</OAI>.
			set { OAI = value.ToString(); }
		}

		public long SessionID
		{
			get { return ConvertType.StrToLong(SI); }
			set { SI = value.ToString(); }
		}

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Tags follow the order U, SI, OAI, not the field order; a null field appends nothing,
            // giving an empty pair such as <U></U>.
            sb.Append("##########" + protocolName + "##########" + "\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            sb.Append("<OAI>" + OAI + "</OAI>");
            return sb.ToString();
        }
    }
}
