/*
 * Exposes a firmhold_sum reply through read-only Result and ResultList getters and renders it as
 * text; the class only reads the two fields and never assigns them itself. The dump always starts
 * with the protocolName header, and it always puts a CRLF between the result part and the row
 * part, whether or not either part is null.
 */
using CommunicateInterface.Zenvovel.VO.XmlVO;
using ReactProtocol.Zenvovel.VO.ReactResultListVO;
using ReactProtocol.Zenvovel.VO.ReactResultVO;
using System.Text;

namespace ReactProtocol.Zenvovel.VO.ReactResponseVO
{
    /// <summary>
    /// Response carrying a hold-sum result and a list of hold-sum rows (firmhold_sum).
    /// </summary>
    public class FirmHoldSumQueryResponseVO : ResponseVO
    {
        private FirmHoldSumQueryResultVO RESULT;
        private FirmHoldSumQueryResultListVO RESULTLIST;

        public FirmHoldSumQueryResultVO Result
        {
            get { return RESULT; }
        }

        public FirmHoldSumQueryResultListVO ResultList
        {
            get { return RESULTLIST; }
        }

        protected override void SetProtocolName()
        {
            this.protocolName = EProtocolName.firmhold_sum.ToString();
        }

        public override string ToString()
        {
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

            // The row section walks FirmHoldSumList by index, so a list of three rows is written
            // as entries 0, 1 and 2, each followed by CRLF. A null RESULTLIST and a null
            // FirmHoldSumList get separate markers.
            if (RESULTLIST != null)
            {
                if (this.RESULTLIST.FirmHoldSumList != null)
                {
                    for (int i = 0; i < this.RESULTLIST.FirmHoldSumList.Count; i++)
                    {
                        str.Append(this.RESULTLIST.FirmHoldSumList[i].ToString() + "\r\n");
                    }
                }
                else
                {
                    str.Append("RESULTLIST.FirmHoldSumList为null");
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
