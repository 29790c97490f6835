/*
 * Builds the binary request sent with protocol ID 1, and pairs it with a CommDataQueryResponseVO
 * through GetBinaryResponseVO. SendRequestVO streams user id, session id and commodity id.
 * IsSafeCommunicateUrl reports true for this request.
 */
using System.Text;
using CommunicateInterface.Zenvovel.VO.BinaryVO;
using UtilCommon.IO;
using UtilCommon;

namespace ReactProtocol.Zenvovel.VO.ReactRequestVO
{
    public class CommDataQueryRequestVO : BinaryRequestVO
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
        /// Session id is stored as a string; both the SessionID getter and SendRequestVO turn it
        /// back into a long with ConvertType.StrToLong.
        /// </summary>
        private string SESSION_ID;
        public long SessionID
        {
            get { return ConvertType.StrToLong(SESSION_ID); }
            set { SESSION_ID = value.ToString(); }
        }

        public override BinaryResponseVO GetBinaryResponseVO()
        {
            return new ReactProtocol.Zenvovel.VO.ReactResponseVO.CommDataQueryResponseVO();
        }

        protected override short GetProtocolID() {

            return 1;
        }

        protected override void SendRequestVO(OutputStreamConvert outer)
        {
            // The layout is the same as CommDataMemberQueryRequestVO: Java UTF user id, Java long
            // session id, Java UTF commodity id. The two classes differ only in protocol ID (1 vs
            // 3), response type, safe-URL flag and dump header.
            outer.WriteJavaUTF(USER_ID);
            outer.WriteJavaLong(ConvertType.StrToLong(SESSION_ID));
            outer.WriteJavaUTF(COMMODITY_ID);
        }

        public override bool IsSafeCommunicateUrl()
        {
            return true;
        }

        public override string ToString()
        {
            StringBuilder str = new StringBuilder();

            str.Append("##########" + EBinaryName.c_d_q.ToString() + "##########\r\n");
            str.Append("<USER_ID>" + USER_ID + "</USER_ID>");
            str.Append("<COMMODITY_ID>" + COMMODITY_ID + "</COMMODITY_ID>");
            str.Append("<SESSION_ID>" + SESSION_ID + "</SESSION_ID>");
            return str.ToString();
        }
    }
}
