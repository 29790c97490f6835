/*
 * Builds an out_bill request from user, bill, recipient and contact fields, all stored as strings,
 * with OutBillResponseVO as the reply type. The UserIDNO and TelPhone setters pass the value
 * through DESCrypt.Encrypt before storing it, so those two fields hold encrypted text. ToString
 * lists seven of the nine fields.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using UtilCommon;
using BillProtocol.Zenvovel.VO.BillResponseVO;

namespace BillProtocol.Zenvovel.VO.BillRequestVO
{
    public class OutBillRequestVO : RequestVO
    {
        private string U;
        private string BII;
        private string DP;
        private string IN;
        private string OAT;
        private string DA;
        private string PC;
        private string TEL;
        private string SI;

        public override ResponseVO GetResponseVO()
        {
            return new OutBillResponseVO();
        }

        public override bool IsSafeCommunicateUrl() {
            return true; }

        protected override void SetProtocolName()
        {
            protocolName = EProtocolName.out_bill.ToString();
        }

        public string UserID
        {
			get { return U; }
			set { U = value; }
		}

        public long BillID
        {
            get { return ConvertType.StrToLong(BII); }
            set { BII = value.ToString(); }
        }

        public string UserName
        {
			get { return DP; }
			set { DP = value; }
		}

        public string UserIDNO
        {
            get { return IN; }
            // The getter returns IN unchanged, so reading UserIDNO gives the encrypted text, not
            // the value that was set.
            set { IN = Crypt.Util.DESCrypt.Encrypt(value); }
        }

        public short OutBillType
		{
			get { return ConvertType.StrToShort(OAT); }
			// OutBillType 2 is stored as "2" in OAT.
			set { OAT = value.ToString(); }
		}

        public string TakeGoodsAddress
		{
			get { return DA; }
			set { DA = value; }
		}

        public string PostCode
		{
			get { return PC; }
			set { PC = value; }
		}

        public string TelPhone
        {
            get { return TEL; }
            // As with UserIDNO, TEL holds the encrypted result, and the getter returns it as is.
            set { TEL = Crypt.Util.DESCrypt.Encrypt(value); }
        }

        public long SessionID
		{
			get { return ConvertType.StrToLong(SI); }
			set { SI = value.ToString(); }
		}

        public override string ToString()
        {
            // IN and TEL do not appear in this output; the tags run U, SI, BII, OAT, DP, DA, PC.
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("##########" + protocolName + "##########" + "\r\n");
            sb.Append("<U>" + U + "</U>");
            sb.Append("<SI>" + SI + "</SI>");
            sb.Append("<BII>" + BII + "</BII>");
            sb.Append("<OAT>" + OAT + "</OAT>");
            sb.Append("<DP>" + DP + "</DP>");
            sb.Append("<DA>" + DA + "</DA>");
            sb.Append("<PC>" + PC + "</PC>");
            return sb.ToString();
        }
    }
}
