/*
 * Builds the binary request sent with protocol ID 3. The setters fill three string fields,
 * SendRequestVO writes them to the output stream in a fixed order, and GetBinaryResponseVO
 * supplies a CommDataMemberQueryResponseVO to receive the reply. IsSafeCommunicateUrl reports
 * false for this request.
 */
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using System.Text;
using UtilCommon;
using UtilCommon.IO;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class CommDataMemberQueryRequestVO : BinaryRequestVO
    {
        private string USER_ID;
        public string UserID
        {
            get { return USER_ID; }
            set { USER_ID = value; }
        }
        private string COMMODITY_ID;
        public string CommodityID
        {
            get { return COMMODITY_ID; }
            set { COMMODITY_ID = value; }
        }
        /// <summary>
        /// The session id is kept as text and parsed with ConvertType.StrToLong on every read and
        /// every send. The SessionID setter stores value.ToString(), so 42 is held as "42" and read
        /// back as 42.
        /// </summary>
        private string SESSION_ID;
        public long SessionID
        {
            get { return ConvertType.StrToLong(SESSION_ID); }
            set { SESSION_ID = value.ToString(); }
        }
        public override BinaryResponseVO GetBinaryResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.CommDataMemberQueryResponseVO();
        }

        public override bool IsSafeCommunicateUrl()
        {
            return false;
        }

        protected override short GetProtocolID()
        {
            return 3;
        }

        protected override void SendRequestVO(OutputStreamConvert outer)
        {
            // These writes fix the wire layout: user id as Java UTF, then session id as a Java
            // long, then commodity id. The properties are declared in a different order, and the
            // fields are dumped in yet another order by ToString, so only this method decides the
            // bytes sent.
            outer.WriteJavaUTF(USER_ID);
            outer.WriteJavaLong(ConvertType.StrToLong(SESSION_ID));
            outer.WriteJavaUTF(COMMODITY_ID);
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.Append("##########" + EBinaryName.c_d_q_m.ToString() + "##########\r\n");
            str.Append("<USER_ID>" + USER_ID + "</USER_ID>");
            str.Append("<COMMODITY_ID>" + COMMODITY_ID + "</COMMODITY_ID>");
            str.Append("<SESSION_ID>" + SESSION_ID + "</SESSION_ID>");
            return str.ToString();
        }
    }
}
