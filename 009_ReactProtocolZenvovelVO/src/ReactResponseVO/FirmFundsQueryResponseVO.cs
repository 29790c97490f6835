/*
 * Carries the firmfunds_info reply: a FirmFundsQueryResultVO and a FirmFundsQueryResultListVO,
 * both read-only to callers. ToString writes a header, then the result or a null marker, then a
 * CRLF, then the rows of FirmFundsInfoList.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    public class FirmFundsQueryResponseVO : ResponseVO
    {
        private FirmFundsQueryResultVO RESULT;
        private FirmFundsQueryResultListVO RESULTLIST;

        public FirmFundsQueryResultVO Result
        {
            get { return RESULT; }
        }

        public FirmFundsQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firmfunds_info.ToString();
        }

        public override string ToString() {
            StringBuilder str = new StringBuilder();

            str.Append("##########" + protocolName + "##########\r\n");

            if (this.RESULT != null)
            {
                str.Append(this.RESULT.ToString());
            }
            else
            {
                str.Append("RESULT为null");
            }

            str.Append("\r\n");

            // Rows are appended in list order, each with its own CRLF, so a list of two funds
            // entries gives two lines. A null container or a null FirmFundsInfoList writes a
            // marker, while an empty list adds nothing after the break.
            if (RESULTLIST != null)
            {
                if (this.RESULTLIST.FirmFundsInfoList!= null)
                {
                    for (int i = 0; i < this.RESULTLIST.FirmFundsInfoList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.FirmFundsInfoList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.FirmFundsInfoList为null");
                }
            }
            else
            {
                str.Append("RESULTLIST为null");
            }

            return str.ToString();
        }
    }
}
