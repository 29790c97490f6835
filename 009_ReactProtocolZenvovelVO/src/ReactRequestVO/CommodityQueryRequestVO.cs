/*
 * Holds the XML-style commodity query request. User id, commodity id and session id sit in the
 * short fields U, COI and SI. SetProtocolName tags the request as commodity_query, and
 * GetResponseVO pairs it with a new CommodityQueryResponseVO.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using System.Text;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class CommodityQueryRequestVO:RequestVO
    {
        private string U;
        public string UserID
        {
            get { return U; }
            set { U = value; }
        }
        private string COI;
        public string CommodityID
        {
            get { return COI; }
            set { COI = value; }
        }
        /// <summary>
        /// SI keeps the session id as text. SessionID parses it with ConvertType.StrToLong on each
        /// read and stores value.ToString() on each write.
        /// </summary>
        private string SI;
        public long SessionID
        {
            get { return ConvertType.StrToLong(SI); }
            set { SI = value.ToString(); }
        }

        public override ResponseVO GetResponseVO() {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.CommodityQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl() {
            return true;
        }

        protected override void SetProtocolName() {
            this.protocolName = EProtocolName.commodity_query.ToString();
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            // The header shows whatever protocolName holds when ToString runs. The tags that
            // follow use the short field names U, COI and SI rather than the property names.
            str.Append("##########" + protocolName + "##########\r\n");
            str.Append("<U>" + U + "</U>");
            str.Append("<COI>" + COI + "</COI>");
            str.Append("<SI>" + SI + "</SI>");
            return str.ToString();
        }
    }
}
