/*
 * Carries a paged, sorted query request for the applyout_bill_query protocol in six string fields,
 * and pairs it with an ApplyOutBillQueryResponseVO for the reply. The numeric properties convert
 * to and from those strings on each access, so the object only ever holds text. ToString writes a
 * header line naming protocolName, then one tag per field.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using BillProtocol.Zenvovel.VO.BillResponseVO;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    public class ApplyOutBillQueryRequestVO : RequestVO
    {
        private string U;
        private string PN;
        private string PS;
        private string SF;
        private string ISD;
        private string SI;

        public override ResponseVO GetResponseVO()
        {
            return new ApplyOutBillQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl() {
            return true; }

        protected override void SetProtocolName()
        {
            // The enum's ToString yields the member name, so protocolName becomes
            // "applyout_bill_query", and ToString prints this value in its header.
            protocolName = EProtocolName.applyout_bill_query.ToString();
        }

        public string UserID
        {
			get { return U; }
			set { U = value; }
		}

		public long CurrentPag
		{
			// A set of 3 stores "3" in PN, so ToString emits <PN>3</PN>, and this getter parses
			// that text back.
			get { return ConvertType.StrToLong(PN); }
			set { PN = value.ToString(); }
		}

		public long PagNum
		{
			get { return ConvertType.StrToLong(PS); }
			set { PS = value.ToString(); }
		}

        public string SortFiled
        {
			get { return SF; }
			set { SF = value; }
		}

		public short IsAscDesc
		{
			get { return ConvertType.StrToShort(ISD); }
			set { ISD = value.ToString(); }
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
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            sb.Append("<PN>" + PN + "</PN>");
            sb.Append("<PS>" + PS + "</PS>");
            sb.Append("<SF>" + SF + "</SF>");
            sb.Append("<ISD>" + ISD + "</ISD>");
            return sb.ToString();
        }
    }
}
