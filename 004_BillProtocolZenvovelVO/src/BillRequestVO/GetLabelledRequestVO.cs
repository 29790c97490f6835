/*
 * Represents a get_labelled request that names a bill through BII and carries start and end values
 * through SN and EN, plus the user and session. All five are stored as strings, and a
 * GetLabelledResponseVO is returned for the reply.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using BillProtocol.Zenvovel.VO.BillResponseVO;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    public class GetLabelledRequestVO : RequestVO
    {
        private string U;
        private string BII;
        private string SN;
        private string EN;
        private string SI;

        public override ResponseVO GetResponseVO()
        {
            return new GetLabelledResponseVO();
        }

        public override bool IsSafeCommunicateUrl() {
            return true; }

        protected override void SetProtocolName()
        {
            // The enum member name gives the protocol name "get_labelled".
            protocolName = EProtocolName.get_labelled.ToString();
        }

        public string UserID
        {
			get { return U; }
			set { U = value; }
		}

		public long BilID
		{
			get { return ConvertType.StrToLong(BII); }
			set { BII = value.ToString(); }
		}

        public long StartID
        {
            get { return ConvertType.StrToLong(SN); }
            // StartID 100 becomes "100" in SN; EndID works the same way with EN.
            set { SN = value.ToString(); }
        }

        public long EndID
        {
            get { return ConvertType.StrToLong(EN); }
            set { EN = value.ToString(); }
        }

		public long SessionID
		{
			get { return ConvertType.StrToLong(SI); }
			set { SI = value.ToString(); }
		}

        public override string ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            // Unlike the other request types here, the session tag comes last: U, BII, SN, EN,
            // then SI.
            sb.Append("##########" + protocolName + "##########" + "\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<BII>" + BII + "</BII>");
            sb.Append("<SN>" + SN + "</SN>");
            sb.Append("<EN>" + EN + "</EN>");
            sb.Append("<SI>" + SI + "</SI>");
            return sb.ToString();
        }
    }
}
